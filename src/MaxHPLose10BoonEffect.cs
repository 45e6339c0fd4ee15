/// <summary>
/// Boon effect with a fixed max-health-loss text and sprite, and no amount.
/// </summary>
public class MaxHPLose10BoonEffect : AppliedEffect
{
    public MaxHPLose10BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss10");
        spriteNum = 6165;
    }
}
