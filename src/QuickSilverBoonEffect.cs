/*
 * Applied effect that only sets its localised description and its sprite number.
 */
using UnityEngine;

public class QuickSilverBoonEffect : AppliedEffect
{
	public QuickSilverBoonEffect( EffectManager _effectManager) : base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonQuickSilver");
		spriteNum = 	6169; 
	}
}
