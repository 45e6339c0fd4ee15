
/// <summary>
/// Effect whose description is formatted with corrodeNum, which the constructor fixes at 1, through
/// the private UpdateDescription method.
/// </summary>
public class CorrosionBoonEffect : AppliedEffect
{
	private int corrodeNum;

	public CorrosionBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		corrodeNum = 1;
		UpdateDescription();
		spriteNum = 52264;
		borderStyle = 1;
	}

	private void UpdateDescription()
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonCorrosion"), corrodeNum);
	}
}
