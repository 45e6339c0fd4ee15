using UnityEngine;

public class SetQuestSelectionEvent : GameEvent
{
	/// <summary>
	/// This event keeps the default storeEvent setting, unlike most events here.
	/// </summary>
	public SetQuestSelectionEvent( QuestBase _quest, bool _status )
	{
		quest = _quest;
		status = _status;
	}

	/// <summary>
	/// Quest reference to alter
	/// </summary>
	public QuestBase quest;

	/// <summary>
	/// Selection state to flag quest with.
	/// </summary>
	public bool status;

	/// <summary>
	/// Debug function for printing what this event is doing.
	/// </summary>
	/// <returns>string containing command information</returns>
	public override string ToString()
	{
		// The quest must not be null, because its Name is read here.
		return base.ToString() + " setting quest " + quest.Name + " to active = " + status.ToString();
	}
}
