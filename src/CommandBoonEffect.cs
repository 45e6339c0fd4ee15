/*
 * Applied effect with a localised command-boon description and a fixed sprite number.
 */
using UnityEngine;

public class CommandBoonEffect: AppliedEffect
{
    public CommandBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonCommand");
        spriteNum = 6155;
    }
}
