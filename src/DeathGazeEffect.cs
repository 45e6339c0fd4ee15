/*
 * Two stackable status effects each carry a death gaze amount and rebuild their localised
 * Description and ShortDescription from it. They do this when constructed, when applied after
 * base.Apply, and when another effect of the same type is combined in, which adds its amount.
 * DeathGazeStrikeEffect stores a fraction that is shown as a truncated percentage.
 * DeathGazeStrikeEffect_player stores a whole-number percentage and also mirrors it into
 * CornerText after Apply and CombineEffect.
 */
using UnityEngine;

 

public class DeathGazeStrikeEffect : AppliedEffect
{
    #region Publics

    /// <summary>
    /// Held as a fraction: 0.1 is displayed as 10.
    /// </summary>
    public float deathGazePercentage;

    #endregion

    #region Constructors

    public DeathGazeStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        deathGazePercentage = 0.1f;
        // Mathf.Floor truncates before the int cast, so 0.155 is displayed as 15, not 16.
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
        // Codex texts are fixed strings with no amount formatted in.
        this.codexDescription = TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_codex");
        this.codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect_codex");

        this.spriteNum = 47137;
        this.borderStyle = 1;
    }

    /// <summary>
    /// Lets the caller set the starting fraction instead of the default 0.1.
    /// </summary>
    public DeathGazeStrikeEffect(EffectManager _effectManager, float _deathGazePercentage) : base(_effectManager)
    {
        this.deathGazePercentage = _deathGazePercentage;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));

        this.spriteNum = 47137;
        this.borderStyle = 1;
    }

    #endregion

    #region Publics
    public override void Apply()
    {
        base.Apply();

        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast assumes the combined effect is a DeathGazeStrikeEffect; any other AppliedEffect
        // throws InvalidCastException. Summing 0.1 and 0.15 gives 0.25, which is displayed as 25.
        this.deathGazePercentage += ((DeathGazeStrikeEffect)_effect).deathGazePercentage;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
    }

    #endregion

}

public class DeathGazeStrikeEffect_player : AppliedEffect
{
    #region Publics

    /// <summary>
    /// Whole-number percentage, formatted directly with no scaling.
    /// </summary>
    public int deathGazePercentage;

    #endregion

    #region Constructors

    public DeathGazeStrikeEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        deathGazePercentage = 10;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
        // The short description reuses the non-player key, filled with the integer amount.
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);
        this.codexDescription = TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player_codex");
        this.codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect_codex");

        this.spriteNum = 47136;
        this.borderStyle = 1;
    }

    public DeathGazeStrikeEffect_player(EffectManager _effectManager, int _deathGazePercentage)
        : base(_effectManager)
    {
        this.deathGazePercentage = _deathGazePercentage;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);

        this.spriteNum = 47136;
        this.borderStyle = 1;
    }

    #endregion

    #region Publics
    public override void Apply()
    {
        base.Apply();

        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);

        //corner text setting
        this.CornerText = deathGazePercentage.ToString();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast requires another DeathGazeStrikeEffect_player. For example, 10 plus 15 gives
        // 25, and CornerText becomes "25".
        this.deathGazePercentage += ((DeathGazeStrikeEffect_player)_effect).deathGazePercentage;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);

        //corner text setting
        this.CornerText = deathGazePercentage.ToString();
    }

    #endregion

}
