/*
 * An applied effect that only sets a localized description and a sprite number for display, with
 * no behaviour of its own here.
 */
using UnityEngine;

public class LoseDeathGazeImmunityBoonEffect : AppliedEffect 
{
    public LoseDeathGazeImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDeathGazeImmunity");
        spriteNum = 6152;
    }
}
