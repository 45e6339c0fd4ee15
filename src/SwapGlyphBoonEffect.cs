/// <summary>
/// An applied effect that sets only a localized description, a sprite number and a border style.
/// </summary>
public class SwapGlyphBoonEffect : AppliedEffect
{
	public SwapGlyphBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonSwapGlyph");
		spriteNum = 12*4096 + 3138;
		borderStyle = 1;
	}
}
