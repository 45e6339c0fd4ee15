/*
 * Sets up the Berserker bloodlust effect, hidden from the codex. It pulls its texts from the text
 * manager and shares border style 72 with the other Berserker effects.
 */
using UnityEngine;

public class BeserkerBloodlustEffect : AppliedEffect
{
    public BeserkerBloodlustEffect (EffectManager _effectManager) : base (_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText ("EffectDescription_Berserker_Bloodlust");
        ShortDescription = TextManager.getTextManager().GetText ("EffectShortDescription_Berserker_Bloodlust");
        spriteNum = 47181;
        borderStyle = 72;
    }
}
