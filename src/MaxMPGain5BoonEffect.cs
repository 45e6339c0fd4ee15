/// <summary>
/// Boon effect with a fixed max-mana-gain text and sprite, and no amount.
/// </summary>
public class MaxMPGain5BoonEffect : AppliedEffect
{
    public MaxMPGain5BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain5");
        spriteNum = 6161;
    }
}
