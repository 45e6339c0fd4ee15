/// <summary>
/// Applied effect that only sets its localized long and short descriptions, sprite and border
/// style, and stays out of the codex.
/// </summary>
public class WizardMagicAffinityEffect : AppliedEffect
{
    public WizardMagicAffinityEffect(EffectManager _effectManager): base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAffinity");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAffinity");
        spriteNum = 47219;
        borderStyle = 72;

	}
}
