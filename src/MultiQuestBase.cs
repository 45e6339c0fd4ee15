using System;
using System.Collections.Generic;

public class MultiQuestBase : QuestBase
{
	
	//========================
	// LOCAL VARIABLES
	//========================
	public List<Type> requiredQuests;
	/// <summary>
	/// -1 means every listed quest is required; otherwise at least this many must be complete.
	/// </summary>
	public int numberNeeded; //-1 is default, but if used as way of replacing a few separate quests without completely ditching them from the loot table
	
	public MultiQuestBase() : base()
	{
		requiredQuests = new List<Type>();
		questHandlerType = typeof(MultiQuestHandler);
		numberNeeded = -1;
	}
}
