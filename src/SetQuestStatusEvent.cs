using UnityEngine;

public class SetQuestStatusEvent : GameEvent
{
	/// <summary>
	/// Status decides whether the quest reward is given. The event keeps the default storeEvent
	/// setting.
	/// </summary>
	public SetQuestStatusEvent( QuestBase _quest, bool _status )
	{
		quest = _quest;
		status = _status;
	}

	/// <summary>
	/// Quest to change status on.
	/// </summary>
	public QuestBase quest;
	
	/// <summary>
	/// Selection state to get quest reward.
	/// </summary>
	public bool status;
	
	/// <summary>
	/// Debug function for printing what this event is doing.
	/// </summary>
	/// <returns>string containing command information</returns>
	public override string ToString()
	{
		// The quest must not be null here either.
		return base.ToString() + " setting quest " + quest.Name + " to active = " + status.ToString();
	}
}
