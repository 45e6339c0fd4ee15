/// <summary>
/// A boon effect with a localized short description, a sprite and border style 1.
/// </summary>
public class WallBlastGlyphBoonEffect : AppliedEffect
{
    public WallBlastGlyphBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonWallBlastGlyph");

        spriteNum = 52248;
        borderStyle = 1;
    }
}
