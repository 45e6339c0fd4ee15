/*
 * Game event carrying the QuestTrigger pickup that GodPuzzleHandler consumes and removes.
 */
#define asdf


public class GodPuzzleEvent : GameEvent
{
	#region Constructor and Overrides
	
	public QuestTrigger item;
	public GodPuzzleEvent(QuestTrigger _item) : base()
	{
		item = _item;
	}
	#endregion
}
