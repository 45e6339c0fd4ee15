/*
 * Describes a stacking learning effect. The description text shows the stack count, with zero
 * shown as one in the constructor and Apply, and the corner text shows the count only above one.
 */
using UnityEngine;

public class LearningEffect : AppliedEffect
{
	public LearningEffect(EffectManager _effectManager) : base(_effectManager)
	{
		int i = effectCount;
		if (effectCount == 0)
		{
			i = 1;
		}
		base.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LearningEffect"), i);
		base.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LearningEffect");
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_LearningEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LearningEffect_codex");
		spriteNum = 47109;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
		int i = effectCount;
		if (effectCount == 0)
		{
			i = 1;
		}
		base.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LearningEffect"), i);
		// E.g. a count of 3 shows "3" in the corner, while 1 or 0 leaves it empty.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}

	public override void Remove()
	{
		base.Remove();
		// Formats with effectCount as it is, without the zero-to-one substitution used above.
		base.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LearningEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}
}
