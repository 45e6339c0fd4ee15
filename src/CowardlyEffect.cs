
/// <summary>
/// Fixed-text effect with no state of its own; it only sets its description, short description,
/// icon and border.
/// </summary>
public class CowardlyEffect : AppliedEffect
{
	public CowardlyEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CowardlyEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CowardlyEffect");
		spriteNum = 47127;
		borderStyle = 1;
	}
}
