using UnityEngine;

/// <summary>
/// Event to trigger a quest!s
/// </summary>
public class SetQuestEvent : GameEvent
{
	public SetQuestEvent( QuestBase _quest, string _questName )
	{
		// The quest name is carried next to the quest object itself.
		quest = _quest;
		questName = _questName;

		// don't need to store as we can generate this at runtime
		storeEvent = false;
	}

	public QuestBase quest;
	public string questName;

}
