/// <summary>
/// Hidden victory quest for one HalflingDungeon run that queues the visible Tier1 quest when it
/// completes.
/// </summary>
public class HalflingDungeonQuest01 : VictoryQuestBase
{
    public HalflingDungeonQuest01()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        active = true;
        hidden = true;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(HalflingDungeonQuest_Tier1)});

    }

}
