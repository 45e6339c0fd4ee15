/*
 * Defines the event raised when the Binlor quest trigger is found, and the hidden quest that owns
 * it. The event carries the QuestTrigger whose grid cell the handler later reads. The quest
 * constructor sets the set piece, the forest region and FindBinlorQuestHandler. It then lists
 * completion events that add the god to the kingdom, queue two follow-up quests and add Binlor's
 * puzzles.
 */
using System;
using System.Xml.Serialization;

[Serializable()]
public class FindBinlorEvent : GameEvent
{
    public QuestTrigger item;

    public FindBinlorEvent(QuestTrigger _item) : base()
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Binlor ";
    }
}

[Serializable()]
public class FindBinlorQuest : QuestBase
{
    public FindBinlorQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(GodsBinlorSetPiece);

        regionType = typeof(ForestRegion02);

        questHandlerType = typeof(FindBinlorQuestHandler);

        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[] { typeof(GodBinlor) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindTransmuterQuest) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindGodsMultiQuest) });

        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(BinlorPuzzles) });

        name = "FindBinlor";

        description = "FindBinlor";
    }
}
