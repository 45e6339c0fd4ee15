/// <summary>
/// Status effect that only sets its description texts and icon sprite.
/// </summary>
public class MindPactEffect : AppliedEffect
{
	public MindPactEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MindPact");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MindPact");

		spriteNum = 6147; 
	}

}
