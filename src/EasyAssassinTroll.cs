/// <summary>
/// Defines an ice troll enemy with the troll sprite, a 0.5 hue shift, fast regeneration and five
/// times the base maximum health, truncated to int.
/// </summary>
public class EasyAssassinTroll : EnemyBase
{
    public EasyAssassinTroll(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_IceTroll");
        spriteNumber    = 8194;
        hueShift        = 0.5f;
        Effects.AddEffect(typeof(FastRegenEffect));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 5f);
        Health      = HealthMax;
    }
}
