/// <summary>
/// Fury boon effect
/// </summary>
public class FuryBoonEffect : AppliedEffect
{
    /// <summary>
    /// Constructor
    /// </summary>
    public FuryBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonFury");

        // Icon for the Fury boon; this class sets only text and a sprite.
        spriteNum = 6170;
    }
}
