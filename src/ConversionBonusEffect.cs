/*
 * Holds a percentage bonus to item conversion in the player's EffectManager. Apply registers a
 * ConversionBonusHandler, which adds the bonus on the next conversion. The constructor that takes
 * a value and CombineEffect both cap the percent at 100. Combining and splitting add or subtract
 * percents and rewrite the description texts.
 */
using System;

[Serializable]
public class ConversionBonusEffect : AppliedEffect
{
    /// <summary>
    /// Capped at 100 from above; SplitEffect removes the effect once this reaches 0 or below.
    /// </summary>
    public int bonusPercent;

    public ConversionBonusEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.bonusPercent = 10;
		this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), this.bonusPercent);
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
        this.codexDescription = TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect_codex");
        this.codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect_codex");
        this.spriteNum = 47128;
		this.borderStyle = 1;
	}

    /// <summary>
    /// Only an upper cap applies: 150 becomes 100, while any value at or below 100, including a
    /// negative one, is kept as given.
    /// </summary>
    public ConversionBonusEffect(EffectManager _effectManager, int _bonusPercent) : base(_effectManager)
    {
        this.bonusPercent = _bonusPercent;
        if (this.bonusPercent > 100)
        {
            this.bonusPercent = 100;
        }
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), this.bonusPercent);
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
        this.spriteNum = 47128;
        this.borderStyle = 1;
    }

    public override void Apply()
	{
        // Without a player no handler is registered and no feedback is played, but base.Apply
        // still runs.
        if (GameManager.player != null)
		{
			EventManager.AddHandler(new ConversionBonusHandler());

            EventManager.AddEvent(new AudioBuffEvent(0f));
            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
        }
        base.Apply();
	}

    public override void CombineEffect(AppliedEffect _effect)
    {
        // Percents add and are then capped, so 50 + 60 = 110 becomes 100; _effect must be a
        // ConversionBonusEffect for the cast.
        this.bonusPercent += ((ConversionBonusEffect)_effect).bonusPercent;
        if (this.bonusPercent > 100)
        {
            this.bonusPercent = 100;
        }
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), this.bonusPercent);
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        UnityEngine.Debug.Log("Holy FUCK! Who is trying to split conversion bonus effects and FOR THE LOVE OF BINLOR, WHY?");
        // 50 minus 20 leaves 30 and updates the texts; 50 minus 50 removes the effect from the
        // manager by type.
        this.bonusPercent -= ((ConversionBonusEffect)_effect).bonusPercent;
        if (this.bonusPercent <= 0)
        {
            this.effectManager.RemoveEffect(typeof(ConversionBonusEffect));
        }
        else
        {
            this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), this.bonusPercent);
            this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
        }
    }
}
