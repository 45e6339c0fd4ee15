/*
 * Defines quests that complete once the kingdom's monster trophy collection reaches a set count.
 * TrophyQuestBase holds the count and names TrophyQuestHandler as its handler type. The handler
 * listens for MonsterTrophySalesEvent; when MonsterTrophyValues has at least numTrophies entries,
 * it marks its parent quest complete and queues a quest-completion state. Trophy17Quest and
 * Trophy18Quest form a chain. Completing 17 queues 18 and spawns the taunt tower building.
 * Completing 18 demolishes that building, spawns the tower building and queues GoatTowerQuest01.
 */
using System.Collections.Generic;

public class Trophy17Quest : TrophyQuestBase
{

	public Trophy17Quest ()
		
	{
		active = true;
		hidden = true;
		numTrophies = 17;
		AddCompletionEvent(typeof(QuestQueueEvent), new object [] {typeof(Trophy18Quest)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object [] {typeof(TowerDungeon_Building_Taunt)});

		name = "Trophy 17";
		description = "Find 17 new trophies";
	}

	public override void DoCompletionToast ()
	{

		// Three text panels are shown under a single heading toast.
		List <ToastInfoPanelBase> infotoasts = new List<ToastInfoPanelBase>(); 

		infotoasts.Add (ToastInfoTextPanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_Trophy17Quest_Completion")));
		infotoasts.Add (ToastInfoTextPanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_Trophy17Quest_Completion02")));
		infotoasts.Add (ToastInfoTextPanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_Trophy17Quest_Completion03")));

		EventManager.AddEvent( new UIToastAddEvent(
			ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy17Quest_Heading"), infotoasts))
		);
	}

}

public class Trophy18Quest : TrophyQuestBase
{
	
	public Trophy18Quest ()
		
	{
		active = true;
		hidden = true;
		numTrophies = 18;
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object [] {typeof(TowerDungeon_Building_Taunt)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object [] {typeof(TowerDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object [] {typeof(GoatTowerQuest01)});
		
		name = TextManager.getTextManager().GetText("Quest_Trophy18Quest_Name");
		description = TextManager.getTextManager().GetText("Quest_Trophy18Quest_Description");;
	}
	
	public override void DoCompletionToast ()
	{
		
		List <ToastInfoPanelBase> infotoasts = new List<ToastInfoPanelBase>(); 
		
		infotoasts.Add (ToastInfoTextPanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_Trophy18Quest_Completion")));
		
		EventManager.AddEvent( new UIToastAddEvent(
			ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy18Quest_Heading"), infotoasts))
		                       );
	}
	
}

public class TrophyQuestBase : QuestBase
{
	/// <summary>
	/// Default of 4 when a subclass does not set it. The handler compares with &gt;=, so a count
	/// already past the target also completes the quest.
	/// </summary>
	public int numTrophies = 4;

	public TrophyQuestBase ()
	{
		questHandlerType = typeof(TrophyQuestHandler);
		name = "Trophy Quest Base";
		description = "Checks for a specific nmber of *first time* trophy finds";
	}

}

public class TrophyQuestHandler : QuestHandlerBase
{
	
	public TrophyQuestHandler (QuestBase _parentQuest) :
		base (_parentQuest)
	{
		
		typeList.Add(typeof(MonsterTrophySalesEvent));
		
	}

	public virtual void ProcessGameEvent(MonsterTrophySalesEvent _event)
	{
		// Casts the parent quest to TrophyQuestBase; any other quest type would throw
		// InvalidCastException here.
		int requiredTrophies = ((TrophyQuestBase)parentQuest).numTrophies;

		// Counts entries in the collection, not sales. With numTrophies 17, the first sales event
		// seen while it holds 17 or more entries completes the quest.
		if (KingdomManager.kingdom.MonsterTrophyValues.Count >= requiredTrophies) {
			parentQuest.Complete = true;
			EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
		} 

	}
	
}
