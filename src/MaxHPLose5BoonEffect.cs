/// <summary>
/// Boon effect with a fixed max-health-loss text and sprite, and no amount.
/// </summary>
public class MaxHPLose5BoonEffect : AppliedEffect
{
    public MaxHPLose5BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss5");
        spriteNum = 6165;
    }
}
