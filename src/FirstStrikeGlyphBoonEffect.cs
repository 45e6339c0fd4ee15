/// <summary>
/// Applied effect that only sets a localized description, sprite and border style.
/// </summary>
public class FirstStrikeGlyphBoonEffect : AppliedEffect
{
	public FirstStrikeGlyphBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonFirstStrikeGlyph");
		
		spriteNum = 52311;
		borderStyle = 1;
	}
}
