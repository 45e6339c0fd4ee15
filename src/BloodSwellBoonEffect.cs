/// <summary>
/// Passive boon effect that only sets its localized description and icon sprite.
/// </summary>
public class BloodSwellBoonEffect : AppliedEffect
{
	public BloodSwellBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonBloodSwell");
        spriteNum = 6161;
	}
}
