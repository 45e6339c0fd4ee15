/// <summary>
/// Boon effect whose long description shows its stack count, refreshed on creation and after every
/// Apply so the text follows effectCount.
/// </summary>
public class BloodTitheBoonEffect : AppliedEffect
{
	public BloodTitheBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
        UpdateDescription();
        spriteNum = 6161;
	}
    public override void Apply()
    {
        base.Apply();
        UpdateDescription();
    }
    private void UpdateDescription()
    {
        int num = effectCount;
        // A count below 1, such as 0 on a fresh effect, is shown as 1; a count of 3 is shown as 3.
        if (num < 1)
        {
            num = 1;
        }

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonBloodTithe");
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonBloodTithe"), num);
    }
}
