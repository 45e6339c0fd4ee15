/// <summary>
/// A boon effect that only sets its localized description, sprite and border style.
/// </summary>
public class StoneFistBoonEffect : AppliedEffect
{
	public StoneFistBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneFist");
		this.spriteNum = 0xB804;
        borderStyle = 1;
	}
}
