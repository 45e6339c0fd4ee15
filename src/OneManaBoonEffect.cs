/// <summary>
/// Applied effect that only sets a localized boon description and sprite 6162.
/// </summary>
public class OneManaBoonEffect : AppliedEffect
{
	public OneManaBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		base.Description = TextManager.getTextManager().GetText("EffectDescription_BoonOneMana");
		spriteNum = 6162;
	}
}
