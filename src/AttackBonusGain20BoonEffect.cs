/*
 * An effect with a fixed gain-20 description and sprite 6167; borderStyle stays -1, so no border
 * is drawn.
 */
using UnityEngine;

public class AttackBonusGain20BoonEffect : AppliedEffect
{
   public AttackBonusGain20BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain20");
        spriteNum = 6167;       
    }
}
