/// <summary>
/// Hidden quest that needs one completed prerequisite, IckSwampQuest01, and on completion queues
/// GorgonClassQuest.
/// </summary>
public class GorgonClassQuestIntro : MultiQuestBase
{

    public GorgonClassQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(IckSwampQuest01));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(GorgonClassQuest));

        name = "GORGON CLASS QUEST INTRO";
        description = "UNLOCK THE VICIOUS NAGA CITY";
    }

}
