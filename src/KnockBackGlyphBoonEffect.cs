/// <summary>
/// An applied effect that only sets a localised description, a sprite number and border style.
/// </summary>
public class KnockBackGlyphBoonEffect : AppliedEffect
{
    public KnockBackGlyphBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonKnockBackGlyph");
        // Sprite map pic
        spriteNum = 52249;
        borderStyle = 1;
    }
}
