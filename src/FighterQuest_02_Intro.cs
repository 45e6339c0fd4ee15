/// <summary>
/// Hidden quest that requires WizardGatewayQuest01 and, on completion, queues FighterQuest_02.
/// </summary>
public class FighterQuest_02_Intro : MultiQuestBase
{
    public FighterQuest_02_Intro()
    {
        requiredQuests.Add(typeof(WizardGatewayQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[1] { typeof(FighterQuest_02) });
    }
}
