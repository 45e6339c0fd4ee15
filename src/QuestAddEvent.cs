/*
 * Event naming a quest type to add, held as a TypeWrapper around a System.Type.
 */
using System;

public class QuestAddEvent : GameEvent
{
	public TypeWrapper questType;

	public TypeWrapper QuestType
	{
		get
		{
			return questType;
		}
		set
		{
			questType = value;
		}
	}

	/// <summary>
	/// Leaves questType null, so ToString needs it assigned through QuestType first.
	/// </summary>
	public QuestAddEvent()
	{
	}

	public QuestAddEvent(Type _questType)
	{
		questType = new TypeWrapper(_questType);
	}

	public override string ToString()
	{
		return base.ToString() + " adding new quest type: " + questType.ToString();
	}
}
