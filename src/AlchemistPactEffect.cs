/// <summary>
/// An applied effect that only sets its localized long and short descriptions, its sprite number
/// and its border style.
/// </summary>
public class AlchemistPactEffect : AppliedEffect
{
	public AlchemistPactEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_AlchemistPact");
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_AlchemistPact");
		this.spriteNum = 52300;
		this.borderStyle = 1;
	}
}
