/// <summary>
/// Codex-hidden applied effect that only supplies localized descriptions, a sprite number and
/// border style 72 for display.
/// </summary>
public class GorgonAzureBodyEffect : AppliedEffect
{
	public GorgonAzureBodyEffect(EffectManager _effectManager) 
        : base(_effectManager)
	{
        showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_AzureBody");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_AzureBody");
		spriteNum = 47223;
        borderStyle = 72;
	}
}
