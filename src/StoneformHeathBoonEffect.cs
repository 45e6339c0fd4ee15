/// <summary>
/// A boon effect that only sets its localized description and sprite, with no border style.
/// </summary>
public class StoneformHeathBoonEffect : AppliedEffect
{
	public StoneformHeathBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformHealth");
		this.spriteNum = 0x180C;
	}
}
