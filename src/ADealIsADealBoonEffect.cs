/// <summary>
/// Boon effect that only sets its localized description and sprite number when it is constructed.
/// </summary>
public class ADealIsADealBoonEffect : AppliedEffect
{
    public ADealIsADealBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonADealisADeal");
        this.spriteNum = 6174;
    }
}
