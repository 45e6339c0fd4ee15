/// <summary>
/// Stackable weaken effect whose amount defaults to 1. Apply, Remove, CombineEffect and SplitEffect
/// each post a player-damage UI refresh and set the corner text to the amount only when it exceeds
/// 1, otherwise to empty. Combining adds the other effect's amount and splitting subtracts it, both
/// reformatting the descriptions. A split that leaves zero or less calls Remove, so an amount of 2
/// split by 2 removes it. Apply and combine queue one weaken sound for each of the player and enemy
/// flags set on the affected entity. Only the amount constructor sets codex texts.
/// </summary>
public class WeakenedEffect : AppliedEffect
{
	public float weakenAmount;

	public WeakenedEffect(EffectManager _effectManager, float _weakenAmount) : base(_effectManager)
	{
		weakenAmount = _weakenAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect_codex");
		spriteNum = 47171;
		borderStyle = 1;
		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
	}

	public WeakenedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		weakenAmount = 1f;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
		spriteNum = 47171;
		borderStyle = 1;
		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
	}

	public override void Apply()
	{
		base.Apply();

		if ((int)(effectManager.AffectedEntity & Affects.Player) > 0)
		{
			EventManager.AddEvent(new AudioWeakenEvent(0f, true));
		}

		if ((int)(effectManager.AffectedEntity & Affects.Enemy) > 0)
		{
			EventManager.AddEvent(new AudioWeakenEvent(0f, false));
		}

		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));

		if (weakenAmount > 1f)
			CornerText = weakenAmount.ToString();
		else
			CornerText = string.Empty;
	}

	public override void Remove()
	{
		base.Remove();
		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));

		if (weakenAmount > 1f)
			CornerText = weakenAmount.ToString();
		else
			CornerText = string.Empty;
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		weakenAmount += ((WeakenedEffect)_effect).weakenAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
		if ((int)(effectManager.AffectedEntity & Affects.Player) > 0)
		{
			EventManager.AddEvent(new AudioWeakenEvent(0f, true));
		}

		if ((int)(effectManager.AffectedEntity & Affects.Enemy) > 0)
		{
			EventManager.AddEvent(new AudioWeakenEvent(0f, false));
		}

		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));

		if (weakenAmount > 1f)
			CornerText = weakenAmount.ToString();
		else
			CornerText = string.Empty;
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		weakenAmount -= ((WeakenedEffect)_effect).weakenAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
		if (weakenAmount <= 0f)
		{
			Remove();
		}

		EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));

		if (weakenAmount > 1f)
			CornerText = weakenAmount.ToString();
		else
			CornerText = string.Empty;
	}
}
