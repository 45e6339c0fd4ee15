/*
 * Effect that holds a discount percentage and keeps its description texts formatted with the
 * current value. Combining adds percentages with no upper bound, e.g. 10 + 10 gives 20.
 */
using UnityEngine;

public class DiscountEffect : AppliedEffect
{
	public int discountPercentage;

	public DiscountEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		discountPercentage = 10;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
		spriteNum = 47117;
		borderStyle = 1;
	}

	/// <summary>
	/// Unlike the default constructor, this one leaves showCodex at whatever the base constructor
	/// set.
	/// </summary>
	public DiscountEffect(EffectManager _effectManager, int _discountPercentage) : base(_effectManager)
	{
		discountPercentage = _discountPercentage;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
		spriteNum = 47117;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
		// Re-formats both texts after the base Apply, so they show the percentage held at the
		// moment of application.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		// The cast throws InvalidCastException for any other effect type, so only DiscountEffect
		// instances can be combined here. The texts are rebuilt so they show the new sum.
		discountPercentage += ((DiscountEffect)_effect).discountPercentage;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
	}
}
