/// <summary>
/// Boon effect that sets its localized long and short texts, its icon sprite and a border style.
/// </summary>
public class BodyPactEffect : AppliedEffect
{
	public BodyPactEffect(EffectManager _effectManager) : base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_BodyPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BodyPact");
        spriteNum = 52301;
        borderStyle = 1;
	}
}
