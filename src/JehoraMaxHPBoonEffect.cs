/// <summary>
/// Applied effect giving the Jehora maximum-health boon its description and icon.
/// </summary>
public class JehoraMaxHPBoonEffect : AppliedEffect
{
	public JehoraMaxHPBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonJehoraMaxHP");
		this.spriteNum = 6156;
	}
}
