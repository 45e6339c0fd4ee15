/*
 * Effect shown while mana is turned into strength. It stores the amount of strength added and
 * rebuilds its description from that amount. Combining it with another instance adds that
 * instance's amount, so stacked effects show the total.
 */
using System;

public class ManaStrengthEffect : AppliedEffect {
	public int strengthAdded;

    public ManaStrengthEffect(EffectManager _effectManager) : base(_effectManager)
    {
		// This constructor starts the amount at 0 and also sets the codex texts.
		strengthAdded = 0;
		Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect_codex");
		spriteNum = 47145;
		borderStyle = 1;
    }
	public ManaStrengthEffect(EffectManager _effectManager, int _strengthAdded) : base(_effectManager)
	{
		strengthAdded = _strengthAdded;
		Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
		spriteNum = 47145;
		borderStyle = 1;
	}

	override public void CombineEffect (AppliedEffect _effect)
	{
		// The other effect must be a ManaStrengthEffect; with any other type the cast gives null
		// and this line throws. For example, 5 combined with 7 shows 12.
		strengthAdded += (_effect as ManaStrengthEffect).strengthAdded;
		Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
	}
}
