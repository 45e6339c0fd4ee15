/// <summary>
/// Undead, bloodless enemy with mana-burn strikes, magic damage and a physical resist effect. Its
/// health is three quarters of the base, truncated, so a base of 10 gives 7, and it starts at full
/// health.
/// </summary>
public class Wraith : EnemyBase
{
    public Wraith(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Wraith");
        spriteNumber = 8198;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect),
                new PhysicalResistEffect(Effects, 30f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.75);
        Health = HealthMax;
    }
}
