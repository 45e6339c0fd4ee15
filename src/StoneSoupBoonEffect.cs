/// <summary>
/// A boon effect that only sets its localized description, sprite and border style.
/// </summary>
public class StoneSoupBoonEffect : AppliedEffect
{
	public StoneSoupBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneSoup");
		this.spriteNum = 0xCC18;
        borderStyle = 1;
	}
}
