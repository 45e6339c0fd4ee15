/// <summary>
/// A boon effect whose description reports a monster resistance change of percent. It uses the gain
/// text for zero or positive values and the loss text otherwise; the default constructor uses 1.
/// </summary>
public class MonsterMRBoonEffect : AppliedEffect {
    private int percent;
    public MonsterMRBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        this.percent = 1;
        this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistGain"), this.percent);
        this.spriteNum = 52295;
        this.borderStyle = 1;
    }
    public MonsterMRBoonEffect(EffectManager _effectManager, int _percent) : base(_effectManager) {
        this.percent = _percent;
        // Negative percents use the loss text with the absolute value, so -3 shows 3.
        if (this.percent >= 0) {
            this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistGain"), this.percent);
        }
        else {
            this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistLose"), UnityEngine.Mathf.Abs(this.percent));
        }
        this.spriteNum = 52295;
        this.borderStyle = 1;
    }
}
