/*
 * Marks a MultiQuestBase complete when the kingdom enters the quest completion state and enough of
 * its required quests are done. With numberNeeded at -1, every required quest must be complete.
 * Otherwise, at most the count minus numberNeeded may be missing.
 */
using System;

public class MultiQuestHandler : QuestHandlerBase
{

	public MultiQuestHandler(MultiQuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add( typeof(SetStateEvent) );
	}
	
	
	public virtual void ProcessGameEvent (SetStateEvent _event)
	{
		if (_event.newState == KingdomState.QuestCompletion && parentQuest.Complete == false)
		{
			int numberMissing = 0;
			foreach (Type type in ((MultiQuestBase)parentQuest).requiredQuests)
			{
				if (!KingdomManager.questManager.CompleteQuests.Contains(type))
				{
					numberMissing ++;
				}
			}
			
			bool completeQuest = true;
			int numberNeeded = ((MultiQuestBase)parentQuest).numberNeeded;
			if(numberMissing > 0 && numberNeeded == -1)
			{
				completeQuest = false;
			}
			// Example: 5 required and numberNeeded 3 allow 2 missing; 2 > 2 is false, so the quest
			// completes, while 3 missing blocks it.
			if (numberMissing > ((MultiQuestBase)parentQuest).requiredQuests.Count - numberNeeded && ((MultiQuestBase)parentQuest).numberNeeded > -1)
			{//if numberNeeded instead of not default
				completeQuest = false;
			}

			if (completeQuest)
			{
				parentQuest.Complete = true;
			}
		}
	}
}
