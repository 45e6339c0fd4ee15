/// <summary>
/// Frost cave troll - cowardly, immune to physical and magic attacks.
/// </summary>
public class FrostCaveTroll : EnemyBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_level">Experience level</param>
    public FrostCaveTroll(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_IceTroll");        
        // Same sprite as ForestTroll; only the hue shift differs.
        spriteNumber = 8194;
        hueShift = 0.5f;

        Effects.AddEffect(typeof(CowardlyEffect));
        // Immune to both physical and magic attacks, with cowardice, so the boss cannot be
        // defeated by normal damage.
        Effects.AddEffect(typeof(ImmunePhysicalEffect));
        Effects.AddEffect(typeof(ImmuneMagicEffect));
    }
}
