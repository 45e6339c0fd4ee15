/// <summary>
/// Registers three tutorial event types, plus EnemyDeathEvent in both the simulated and normal
/// lists. Each tutorial event marks the parent quest complete only when that quest is the matching
/// dungeon quest.
/// </summary>
public class TutorialQuestHandler:QuestHandlerBase
{
	public TutorialQuestHandler (QuestBase _parentQuest):base(_parentQuest) 
	{
		typeList.Add(typeof(Tutorial01Event));
		typeList.Add(typeof(Tutorial02Event));
		typeList.Add(typeof(Tutorial03Event));

		simulatedTypeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	
	public virtual void ProcessGameEvent(Tutorial01Event _event)
	{
		// This compares exact runtime types, so a subclass of TutorialDungeon01Quest does not
		// match. The 02 and 03 handlers check the same way.
		if(parentQuest.GetType() == typeof(TutorialDungeon01Quest))
		{
			parentQuest.Complete = true;
		}
	}
	
	public virtual void ProcessGameEvent(Tutorial02Event _event)
	{
		if(parentQuest.GetType() == typeof(TutorialDungeon02Quest))
		{
			parentQuest.Complete = true;
		}
	}	
	
	
	public virtual void ProcessGameEvent(Tutorial03Event _event)
	{
		if(parentQuest.GetType() == typeof(TutorialDungeon03Quest))
		{
			parentQuest.Complete = true;
		}
	}

	
	public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
	{
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		
	}





}
