/// <summary>
/// Event holding the single PotionBaseItem reference passed to its constructor.
/// </summary>
public class QuaffAnyPotionEvent : GameEvent
{
	public PotionBaseItem item;

	public QuaffAnyPotionEvent(PotionBaseItem _item)
	{
		item = _item;
	}
}
