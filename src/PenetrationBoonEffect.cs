/// <summary>
/// Applied effect that sets a localized boon description and a sprite number, adding nothing else.
/// </summary>
public class PenetrationBoonEffect : AppliedEffect
{
    public PenetrationBoonEffect(EffectManager _effectManager) : 
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPenetration");

        spriteNum = 6157;
    }
}
