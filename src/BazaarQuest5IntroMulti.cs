/// <summary>
/// A hidden multi-quest that lists BankQuest2 and RevenantDungeonQuest01 as required, with
/// numberNeeded set to 2, the number of listed quests. On completion it queues BazaarQuest5Intro.
/// </summary>
public class BazaarQuest5IntroMulti : MultiQuestBase
{
    public BazaarQuest5IntroMulti() : base()
    {
        active = true;
        hidden = true;

        numberNeeded = 2;

        requiredQuests.Add(typeof(BankQuest2));
        requiredQuests.Add(typeof(RevenantDungeonQuest01));

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest5Intro) });

        name = "BAZAAR QUEST 5 INTRO MULTI";
        description = "revenant dungeon cleared before the deep swamp quest appears";
    }

}
