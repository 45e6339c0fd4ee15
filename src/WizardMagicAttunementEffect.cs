/// <summary>
/// Applied effect kept out of the codex that sets its localized long and short descriptions, its
/// sprite and its border style.
/// </summary>
public class WizardMagicAttunementEffect : AppliedEffect
{
    
    public WizardMagicAttunementEffect(EffectManager _effectManager): base(_effectManager)
    {
        showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAttunement");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAttunement");
        spriteNum = 47220;
        borderStyle = 72;
	}
}
