/*
 * Declares the event raised when the Earthmother trigger is found, holding that trigger. It also
 * declares the hidden quest that uses the Earthmother set piece with both a ThiefGatewayDungeon
 * and a swamp region, handled by FindEarthmotherQuestHandler. Completion adds Earthmother to the
 * kingdom, queues the TikkiTooki quest and adds earth puzzles.
 */
using System;
using System.Xml.Serialization;

[Serializable()]
public class FindEarthmotherEvent : GameEvent
{
    public QuestTrigger item;

    public FindEarthmotherEvent(QuestTrigger _item) : base()
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " found Earthmother ";
    }
}

[Serializable()]
public class FindEarthmotherQuest : QuestBase
{
    public FindEarthmotherQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(GodsEarthmotherSetPiece);

        // The quest sets both a dungeon type and a region type.
        dungeonType = typeof(ThiefGatewayDungeon);

        regionType = typeof(SwampRegion02);

        questHandlerType = typeof(FindEarthmotherQuestHandler);

        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[] { typeof(GodEarthmother)});

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindTikkiTookiQuest) });

        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(EarthPuzzles) });

        name = "FindGlowingGuardian";

        description = "FindGlowingGuardian";
    }
}
