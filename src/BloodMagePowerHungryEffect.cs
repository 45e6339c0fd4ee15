/*
 * Descriptive effect hidden from the codex that adds no logic itself; BloodmageManaPotionHandler
 * checks for it when a mana potion is drunk.
 */
using UnityEngine;

public class BloodMagePowerHungryEffect : AppliedEffect
{
    public BloodMagePowerHungryEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_PowerHungry");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_PowerHungry");


        spriteNum = 47183;
        borderStyle = 72;


    }
}
