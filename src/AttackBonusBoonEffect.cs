/*
 * An effect whose description states an attack bonus percentage, drawn with sprite 52226 and a
 * border because borderStyle is 1.
 */
using UnityEngine;

public class AttackBonusBoonEffect : AppliedEffect
{
	private int percent;

	public AttackBonusBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		// The parameterless form always describes a 1 percent gain.
		percent = 1;
		Description = string.Format(
			TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain"),
			percent);
		
		spriteNum = 52226;
		borderStyle = 1;
	}

	public AttackBonusBoonEffect(EffectManager _effectManager, int _percent) : base(_effectManager)
	{
		percent = _percent;
		// Zero counts as a gain; for example, -15 selects the lose text and formats it with 15.
		if(percent >= 0){
			Description = string.Format(
				TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain"),
				percent);
		}else{
			Description = string.Format(
				TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusLose"),
				Mathf.Abs(percent));
		}
		
		spriteNum = 52226;
		borderStyle = 1;
	}
}
