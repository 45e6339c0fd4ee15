/*
 * Game event carrying a single QuestTrigger in its public item field.
 */
using UnityEngine;

public class TaurogPuzzleEvent : GameEvent
{
	public QuestTrigger item;

	public TaurogPuzzleEvent( QuestTrigger _item ) : base()
	{
		item = _item;
	}
}
