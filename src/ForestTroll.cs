/// <summary>
/// Forest Troll - cowardly, regenerates fast and resists magic.
/// </summary>
public class ForestTroll : EnemyBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_level">Experience level</param>
    public ForestTroll(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_ForestTroll");        
        spriteNumber = 8194;
        hueShift = 0.17f;
        
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
        // Unlike the two type-only effects above, MagicResistEffect is constructed here with
        // Effects and the values 25 and 100.
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Multiplying by 1.0f keeps the base value, and Health is then reset to it.
        HealthMax = (int)(HealthMax * 1.0f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage becomes 85% of the base value, truncated by the int cast, so 20 gives 17.
        Damage = (int)(Damage * 0.85f);
    }

}
