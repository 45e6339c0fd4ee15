/// <summary>
/// Applied effect with localized long and short descriptions, its icon sprite number and border
/// style 1.
/// </summary>
public class ReflexEffect : AppliedEffect
{
	public ReflexEffect(EffectManager _effectManager) : base(_effectManager) {
		Description = TextManager.getTextManager().GetText("EffectDescription_ReflexEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReflexEffect");
		spriteNum = 47161;
		borderStyle = 1;
	}
}
