/*
 * A game event carrying the type of a completed quest in a TypeWrapper; the parameterless
 * constructor supplies an empty wrapper, and ToString appends the wrapped type.
 */
using System;

public class QuestCompleteEvent : GameEvent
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

	public QuestCompleteEvent()
	{
		questType = new TypeWrapper();
	}

	public QuestCompleteEvent(Type _questType)
	{
		questType = new TypeWrapper(_questType);
	}

	public override string ToString()
	{
		return base.ToString() + " complete quest type: " + questType.ToString();
	}
}
