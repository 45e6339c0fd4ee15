/// <summary>
/// Boon effect with a fixed max-mana-gain text and sprite, and no amount.
/// </summary>
public class MaxMPGain2BoonEffect : AppliedEffect
{
    public MaxMPGain2BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain2");
        spriteNum = 6161;
    }
}
