/*
 * Defines the event raised when the Jehora trigger is found, and a hidden, already-active quest
 * that ties GodsJehoraSetPiece in DesertRegion02 to FindJehoraQuestHandler. On completion it adds
 * GodJehoraJeheyu to the kingdom, queues FindGodsMultiQuest and adds the JJPuzzles puzzles.
 */
using UnityEngine;

public class FindJehoraEvent : GameEvent
{
	public QuestTrigger item; //This is what we found.
	
	public FindJehoraEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + " found Jehora ";
	}
}

public class FindJehoraQuest : QuestBase
{
	public FindJehoraQuest () : base ()
	{
		this.active = true;
		hidden = true;
		setPiece = typeof (GodsJehoraSetPiece);
		regionType = typeof(DesertRegion02);
		questHandlerType = typeof (FindJehoraQuestHandler);
		AddCompletionEvent (typeof (AddGodToKingdomEvent), new object[] {typeof (GodJehoraJeheyu)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindGodsMultiQuest)});
		AddCompletionEvent (typeof (AddPuzzleEvent), new object[] {typeof (JJPuzzles)});
		this.name = "FindGlowingGuardian";
		this.description = "FindGlowingGuardian";
	}
}
