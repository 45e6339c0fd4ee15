/// <summary>
/// An effect whose description carries a stack count fixed at construction, one by default; the two
/// constructors also set different border styles.
/// </summary>
public class CurseRemoveBoonEffect : AppliedEffect
{
	private int removeStack;

	public CurseRemoveBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		removeStack = 1;
		// The count is assigned before this call because the description reads it only here.
		UpdateDescription();
		spriteNum = 47132;
		borderStyle = 129;
	}

	public CurseRemoveBoonEffect(EffectManager _effectManager, int _removeStack)
		: base(_effectManager)
	{
		removeStack = _removeStack;
		UpdateDescription();
		spriteNum = 47132;
		borderStyle = 1;
	}

	private void UpdateDescription()
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonCurseRemove"), removeStack);
	}
}
