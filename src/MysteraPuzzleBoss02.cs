/// <summary>
/// Same boss as MysteraPuzzleBoss01 but tougher: health rises from 17 to 21 and a
/// PhysicalResistEffect is added, while damage stays at 20.
/// </summary>
public class MysteraPuzzleBoss02 : EnemyBoss
{
    public MysteraPuzzleBoss02(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Minotaur");
        spriteNumber = 8200;
        Effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Set after base.SetupLife, so the level passed to the constructor never changes it.
        HealthMax = 21;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 20;
    }
}
