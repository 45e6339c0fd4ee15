/*
 * Dodge effect that keeps an uncapped running total, dodgeStack, and a shown percentage capped at
 * 100. Combining adds the other effect's stack and splitting subtracts it. Each time, the
 * percentage is recomputed and the description, short description and corner text are refreshed. A
 * split that leaves the percentage at zero or below removes the effect.
 */
using UnityEngine;

public class DodgeEffect : AppliedEffect
{
	/// <summary>
	/// Each constructor, combine and split sets this to Mathf.Min(dodgeStack, 100); nothing bounds
	/// it from below.
	/// </summary>
	public int dodgePercentage;
	/// <summary>
	/// Kept apart from the percentage so amounts above 100 are not lost. Stacks of 100 and 50
	/// combine to 150 and show 100, and splitting off 100 later leaves 50 rather than 0.
	/// </summary>
	public int dodgeStack;

	public DodgeEffect(EffectManager _effectManager) : base(_effectManager)
	{
		dodgePercentage = 10;
		dodgeStack = 10;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_DodgeEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect_codex");
		spriteNum = 47118;
		borderStyle = 1;
	}

	/// <summary>
	/// Only the default constructor sets the codex texts.
	/// </summary>
	public DodgeEffect(EffectManager _effectManager, int _dodgePercentage) : base(_effectManager)
	{
		dodgeStack = _dodgePercentage;
		dodgePercentage = Mathf.Min(_dodgePercentage, 100);
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
		spriteNum = 47118;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
		CornerText = dodgePercentage.ToString();
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		dodgeStack += ((DodgeEffect)_effect).dodgeStack;
		dodgePercentage = Mathf.Min(dodgeStack, 100);
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
		CornerText = dodgePercentage.ToString();
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		dodgeStack -= ((DodgeEffect)_effect).dodgeStack;
		dodgePercentage = Mathf.Min(dodgeStack, 100);
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
		CornerText = dodgePercentage.ToString();
		// Min caps only from above, so a stack at zero or below passes through unchanged and
		// triggers Remove.
		if (dodgePercentage <= 0) {
			Remove();
		}
	}
}
