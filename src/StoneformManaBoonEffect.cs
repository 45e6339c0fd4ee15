/// <summary>
/// A boon effect that only sets its localized description and sprite.
/// </summary>
public class StoneformManaBoonEffect : AppliedEffect
{
	public StoneformManaBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformMana");
		this.spriteNum = 0x1813;
	}
}
