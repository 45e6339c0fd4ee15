/// <summary>
/// Boss for the first Mystera puzzle, hidden from the codex, with first strike and fixed stats of
/// 17 health and 20 damage at any level.
/// </summary>
public class MysteraPuzzleBoss01 : EnemyBoss
{
    public MysteraPuzzleBoss01(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Minotaur");
        spriteNumber = 8200;
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 17;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 20;
    }
}
