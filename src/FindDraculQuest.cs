/*
 * Declares the event raised when the Dracul quest trigger is found, holding that trigger for the
 * handler. It also declares the hidden quest that uses the Dracul set piece in a tundra region
 * with FindDraculQuestHandler. Completion adds Dracul to the kingdom, queues the multi-god quest
 * and adds Dracul's puzzles.
 */
using System;
using System.Xml.Serialization;

[Serializable()]
public class FindDraculEvent : GameEvent
{
    public QuestTrigger item;

    public FindDraculEvent(QuestTrigger _item) : base()
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " found Dracul ";
    }
}

[Serializable()]
public class FindDraculQuest : QuestBase
{
    public FindDraculQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(GodsDraculSetPiece);

        regionType = typeof(TundraRegion02);

        questHandlerType = typeof(FindDraculQuestHandler);

        // Completion events are listed as an event type and its constructor-style arguments.
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[] { typeof(GodDracul) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindGodsMultiQuest) });

        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(DraculPuzzles) });

        name = "FindDracul";

        description = "FindGlowingGuardian";
    }
}
