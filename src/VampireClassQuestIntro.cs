/// <summary>
/// Hidden gate: once VampireCryptQuest01 is done, the vicious crypt appears and VampireClassQuest
/// is queued.
/// </summary>
public class VampireClassQuestIntro : MultiQuestBase
{

    public VampireClassQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(VampireCryptQuest01));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(ViciousVampireDungeon_Building));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(VampireClassQuest));

        name = "VAMPIRE CLASS QUEST INTRO";
        description = "UNLOCK THE VICIOUS VAMPIRE CRYPT";
    }

}
