/// <summary>
/// A stacking effect whose long and short texts and corner badge follow effectCount. The
/// constructor formats them for a count of one, and Apply and Remove reformat them from effectCount
/// after their base call.
/// </summary>
public class DamageReductionEffect : AppliedEffect
{
	public DamageReductionEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		spriteNum = 47134;
		borderStyle = 1;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), 1);
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect_codex");
	}

	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
		// The corner number appears only above one: a count of 3 shows "3", and a count of 1 or
		// less leaves it empty.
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
		// Remove runs the same refresh as Apply, so taking a stack off updates the texts and badge
		// in the same way.
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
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
