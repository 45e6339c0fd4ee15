/*
 * Sets up the Berserker mageslay effect, hidden from the codex. Its localized texts are read at
 * construction, and it uses the Berserker border style 72.
 */
using UnityEngine;

public class BeserkerMageslayEffect : AppliedEffect
{
    public BeserkerMageslayEffect (EffectManager _effectManager) : base (_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText ("EffectDescription_Berserker_Mageslay");
        ShortDescription = TextManager.getTextManager().GetText ("EffectShortDescription_Berserker_Mageslay");
        spriteNum = 47180;
        borderStyle = 72;
    }
}
