/// <summary>
/// Applied effect that stays out of the codex and only sets its localized descriptions, sprite
/// number and border style.
/// </summary>
public class WizardMagicSenseEffect : AppliedEffect
{
    
    public WizardMagicSenseEffect(EffectManager _effectManager): base(_effectManager)
    {
        showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicSense");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicSense");
        spriteNum = 47221;
        borderStyle = 72;
	}
}
