/// <summary>
/// Applied effect that only sets a localized part-regen boon description and a fixed sprite number.
/// </summary>
public class PartRegenBoonEffect : AppliedEffect
{
	public PartRegenBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonPartRegen");
		spriteNum = 6161;
	}
}
