
/// <summary>
/// Counter effect holding a momentum value that merges with incoming effects. CombineEffect adds
/// the other effect's momentum, and SplitEffect subtracts it and calls Remove once the total
/// reaches 0 or less; each step reformats the description with the current value. For example, 3
/// combined with 2 gives 5, and splitting off 5 leaves 0 and removes the effect. Both casts expect
/// the other effect to be a CrusaderMomentumEffect. The parameterless constructor starts at 0,
/// hides the effect from the codex and sets codex text, while the momentum constructor does neither
/// of the last two.
/// </summary>
public class CrusaderMomentumEffect : AppliedEffect
{
	public int momentum;

	public CrusaderMomentumEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		momentum = 0;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Momentum");
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum_codex");
		spriteNum = 47186;
		borderStyle = 72;
	}

	public CrusaderMomentumEffect(EffectManager _effectManager, int _momentum)
		: base(_effectManager)
	{
		momentum = _momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Momentum");
		spriteNum = 47186;
		borderStyle = 72;
	}

	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		momentum += ((CrusaderMomentumEffect)_effect).momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		momentum -= ((CrusaderMomentumEffect)_effect).momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		if (momentum <= 0)
		{
			Remove();
		}
	}
}
