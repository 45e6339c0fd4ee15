/// <summary>
/// Defines a troll enemy with cowardly and fast-regeneration effects, 1.4 times the base health and
/// 0.85 times the base damage, both truncated to int.
/// </summary>
public class EasyBerserkerTroll : EnemyBase
{
    public EasyBerserkerTroll(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_EasyBerserkerTroll");
        spriteNumber    = 8194; // Troll
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 1.4f);
        Health      = HealthMax;
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 0.85f);
    }

}
