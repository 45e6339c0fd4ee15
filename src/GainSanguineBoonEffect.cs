/*
 * A boon effect whose description shows a percentage, 5 by default or the value passed in,
 * formatted into a localised template.
 */
using UnityEngine;

public class GainSanguineBoonEffect: AppliedEffect 
{
	private int percent;
	
	public GainSanguineBoonEffect(EffectManager _effectManager):base(_effectManager)
	{
        percent = 5;

        // Description is built right after percent is set, so the text carries the stored value.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainSanguine"), percent);

        spriteNum = 47164;

        borderStyle = 1;
	}

   

    public GainSanguineBoonEffect(EffectManager _effectManager, int _percent)
        : base(_effectManager)
    {
        percent = _percent;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainSanguine"), percent);

        spriteNum = 47164;

        borderStyle = 1;
    }

    
}
