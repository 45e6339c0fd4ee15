/// <summary>
/// Applied effect that only sets a localised description and a sprite number.
/// </summary>
public class GlyphMagnetBoonEffect : AppliedEffect
{
    public GlyphMagnetBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonGlyphMagnet");
        spriteNum = 6162;
    }
}
