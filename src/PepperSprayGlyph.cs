/*
 * Declares two applied effects with no behaviour of their own. Each constructor only loads its
 * localized full and short descriptions and sets a sprite number and border style for display.
 */
using UnityEngine;

//EFFECT-----------------------------------------------------

public class PepperSprayEffect : AppliedEffect
{
    //---Constructor---
    public PepperSprayEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PepperSprayEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PepperSprayEffect");
        spriteNum = 47150;
        borderStyle = 1;
    }
}
//BOON-------------------------------------------------------

public class PetitionBoonEffect : AppliedEffect
{
    //---Constructor---
    public PetitionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonPetition");
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPetition");
        spriteNum = 52286;
        borderStyle = 1;
    }
}
