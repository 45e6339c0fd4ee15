/*
 * A game event carrying a quest type in a TypeWrapper, built from the Type passed to its
 * constructor; ToString appends that wrapped type to the base text.
 */
using System;

public class QuestCompleteWithoutRewardEvent : GameEvent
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

	public QuestCompleteWithoutRewardEvent()
	{
	}

	public QuestCompleteWithoutRewardEvent(Type _questType)
	{
		questType = new TypeWrapper(_questType);
	}

	public override string ToString()
	{
		return base.ToString() + " complete quest type: " + questType.ToString();
	}
}
