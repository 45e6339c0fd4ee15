/// <summary>
/// A boon effect with an effect count of three, which is also formatted into its short description.
/// </summary>
public class StoneSkinBoonEffect : AppliedEffect
{
	public StoneSkinBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.effectCount = 3;
		this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), 3);
		this.spriteNum = 0xCC14;
        borderStyle = 1;
	}
}
