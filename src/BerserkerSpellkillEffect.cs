/*
 * Sets up the Berserker spellkill effect, hidden from the codex. Its long and short texts come
 * from the text manager, and it uses border style 72.
 */
using UnityEngine;
public class BerserkerSpellkillEffect : AppliedEffect
{
    public BerserkerSpellkillEffect(EffectManager _effectManager) : base (_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText ("EffectDescription_Berserker_Spellkill");
        ShortDescription = TextManager.getTextManager().GetText ("EffectShortDescription_Berserker_Spellkill");
        spriteNum = 47182;
        borderStyle = 72;
    }
}
