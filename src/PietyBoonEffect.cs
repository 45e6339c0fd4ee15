using UnityEngine;

public class PietyBoonEffect : AppliedEffect
{
	private int pietyNum;

	public PietyBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		pietyNum = 1;
		// The default constructor grants 1 piety and uses the gain text.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyGain"), pietyNum);
		spriteNum = 52227;
		borderStyle = 1;
	}

	public PietyBoonEffect(EffectManager _effectManager, int _pietyNum)
		: base(_effectManager)
	{
		pietyNum = _pietyNum;
		// Zero or more uses the gain text. A negative value uses the loss text with its absolute
		// value, so -3 shows 3.
		if (pietyNum >= 0)
		{
			Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyGain"), pietyNum);
		}
		else
		{
			Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyLose"), Mathf.Abs(pietyNum));
		}
		spriteNum = 52227;
		borderStyle = 1;
	}
}
