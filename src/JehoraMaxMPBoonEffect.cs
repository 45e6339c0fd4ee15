/// <summary>
/// Applied effect giving the Jehora maximum-mana boon its description and icon.
/// </summary>
public class JehoraMaxMPBoonEffect : AppliedEffect
{
	public JehoraMaxMPBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonJehoraMaxMP");
		this.spriteNum = 6156;
	}
}
