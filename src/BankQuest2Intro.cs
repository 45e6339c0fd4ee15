/// <summary>
/// A hidden stepping-stone quest that queues BankQuest2 on completion and replaces the completion
/// toast with an empty method.
/// </summary>
public class BankQuest2Intro : VictoryQuestBase
{
    public BankQuest2Intro()
    {
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BankQuest2) });

        name = "BANK STEPPING STONE QUEST";
        description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 2";
    }

    public override void DoCompletionToast()
    {
    }
}
