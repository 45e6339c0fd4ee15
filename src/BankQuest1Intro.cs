/// <summary>
/// A hidden stepping-stone quest whose only completion event queues BankQuest1.
/// </summary>
public class BankQuest1Intro : VictoryQuestBase
{
    public BankQuest1Intro()
    {
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BankQuest1) });

        name = "BANK STEPPING STONE QUEST";
        description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 1";
    }
}
