/// <summary>
/// Hidden quest that needs one required quest, LabyrinthQuest01, and queues HalfDragonQuest on
/// completion. Its name and description are literal strings, not looked up.
/// </summary>
public class HalfDragonQuestIntro : MultiQuestBase
{
    public HalfDragonQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;
        requiredQuests.Add(typeof(LabyrinthQuest01));
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(HalfDragonQuest)});
        name = "HALF DRAGON QUEST INTRO";
        description = "UNLOCK THE DRAGON ISLES";
    }

}
