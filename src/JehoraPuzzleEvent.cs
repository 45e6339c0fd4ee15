/// <summary>
/// Event carrying the touched quest trigger, whose coordinates place the puzzle's speech bubbles.
/// </summary>
public class JehoraPuzzleEvent : GameEvent
{
	public QuestTrigger item;
	public JehoraPuzzleEvent(QuestTrigger _item)
	{
		this.item = _item;
	}
}
