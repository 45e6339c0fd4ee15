/*
 * Stackable player effect holding a life-steal amount, with localized descriptions built from that
 * amount. Combining adds another instance's amount. Splitting subtracts it and removes the effect
 * once the total reaches zero or less. The corner badge shows the number only when it is above 1.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStealEffect : AppliedEffect
{
	public PlayerLifeStealEffect(EffectManager _effectManager, int _lifeStealAmount)
		: base(_effectManager)
	{
		lifeStealAmount = _lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		// Codex texts are not formatted with the amount and are set only at construction, so
		// combining and splitting leave them unchanged.
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect_codex");
		spriteNum = 47154;
		borderStyle = 1;
		if (lifeStealAmount > 1)
		{
			CornerText = lifeStealAmount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}

	/// <summary>
	/// The parameterless form behaves like the other constructor with an amount of 1, which leaves
	/// the corner text empty.
	/// </summary>
	public PlayerLifeStealEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		lifeStealAmount = 1;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect_codex");
		spriteNum = 47154;
		borderStyle = 1;
		if (lifeStealAmount > 1)
		{
			CornerText = lifeStealAmount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		// Assumes the other effect is also a PlayerLifeStealEffect; for example, 2 combined with 3
		// gives 5 and the corner shows 5.
		lifeStealAmount += ((PlayerLifeStealEffect)_effect).lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		if (lifeStealAmount > 1)
		{
			CornerText = lifeStealAmount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		// Subtracting 4 from 5 leaves 1, which clears the corner text; reaching 0 or below also
		// removes the effect.
		lifeStealAmount -= ((PlayerLifeStealEffect)_effect).lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		if (lifeStealAmount > 1)
		{
			CornerText = lifeStealAmount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
		if (lifeStealAmount <= 0f)
		{
			Remove();
		}
	}


	// # FIELDS #

	public int lifeStealAmount;
}
