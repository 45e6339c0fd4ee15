/*
 * Effect that holds a count of poison stacks, combining and splitting counts and reformatting its
 * descriptions with the current count after every change. The count starts at 1 or at a given
 * value, and the effect removes itself once splits bring it to zero or below.
 */
using System;

public class PoisonStackStrikeEffect : AppliedEffect
{
    public int poisonStacks;

    public PoisonStackStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        poisonStacks = 1;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);

        codexDescription = TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect_codex");

        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect_codex");

        spriteNum = 47159;

        borderStyle = 1;
    }

    /// <summary>
    /// Unlike the default constructor, this form leaves the codex description fields unset.
    /// </summary>
    public PoisonStackStrikeEffect(EffectManager _effectManager, int _poisonStacks) : base(_effectManager)
    {
        poisonStacks = _poisonStacks;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);

        spriteNum = 47159;

        borderStyle = 1;
    }

    /// <summary>
    /// Texts are rebuilt after base.Apply so they show the count at application time.
    /// </summary>
    public override void Apply()
    {
        base.Apply();

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);
    }

    /// <summary>
    /// Adds the incoming effect's stacks, so 1 plus 2 gives 3; an argument of another type makes
    /// the cast throw.
    /// </summary>
    public override void CombineEffect(AppliedEffect _effect)
    {
        poisonStacks += ((PoisonStackStrikeEffect)_effect).poisonStacks;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);
    }

    /// <summary>
    /// Subtracts the incoming stacks and refreshes the texts before any removal; 3 minus 3 reaches
    /// 0 and calls Remove.
    /// </summary>
    public override void SplitEffect(AppliedEffect _effect)
    {
        poisonStacks -= ((PoisonStackStrikeEffect)_effect).poisonStacks;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);

        if (poisonStacks <= 0)
        {
            Remove();
        }
    }
}
