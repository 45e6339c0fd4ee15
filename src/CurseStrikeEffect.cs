/// <summary>
/// Its constructor only fills localized long and short descriptions and picks sprite 47133 with
/// border style 1; it overrides nothing.
/// </summary>
public class CurseStrikeEffect : AppliedEffect
{
	public CurseStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CurseStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CurseStrikeEffect");
		spriteNum = 47133;
		borderStyle = 1;
	}
}
