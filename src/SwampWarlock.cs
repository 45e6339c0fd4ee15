/// <summary>
/// A Warlock created at the given level whose dropItem is a new WispGemItem.
/// </summary>
public class SwampWarlock : Warlock
{
	public SwampWarlock(int _level) : base(_level)
	{
		dropItem = new WispGemItem();
	}
}
