/// <summary>
/// Full regeneration boon effect
/// </summary>
public class FullRegenBoonEffect : AppliedEffect
{
    /// <summary>
    /// Constructor
    /// </summary>
    public FullRegenBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFullRegen");

        // Icon for the boon; the effect itself holds only a description and a sprite.
        spriteNum = 6161;
    }
}
