/*
 * Defines the event raised when the Mystera trigger is found, and a hidden, active quest that
 * places GodsMysteraSetPiece in a WizardGatewayDungeon in DesertRegion02 under
 * FindMysteraQuestHandler. On completion it adds GodMysteraAnnur to the kingdom, queues
 * FindJehoraQuest next and adds the MysteraPuzzles puzzles.
 */
using UnityEngine;

public class FindMysteraEvent : GameEvent
{
	public QuestTrigger item; //This is what we found.
	
	public FindMysteraEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found Mystera ";
	}
}

public class FindMysteraQuest : QuestBase
{
	public FindMysteraQuest () : base ()
	{
		this.active = true;
		hidden = true;
		setPiece = typeof (GodsMysteraSetPiece);
		dungeonType = typeof (WizardGatewayDungeon);
		regionType = typeof(DesertRegion02);
		questHandlerType = typeof (FindMysteraQuestHandler);
		AddCompletionEvent (typeof (AddGodToKingdomEvent), new object[] {typeof (GodMysteraAnnur)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindJehoraQuest)});
		AddCompletionEvent (typeof (AddPuzzleEvent), new object[] {typeof (MysteraPuzzles)});
		this.name = "FindMystera";
		this.description = "FindMystera";
	}
}
