/// <summary>
/// First visible tier of the halfling dungeon chain. It has a HalflingDungeon goal count of 1, four
/// listed classes with a minimum class count of 4 and a reward of 1000, and it queues Tier2 on
/// completion.
/// </summary>
public class HalflingDungeonQuest_Tier1 : VictoryQuestBase
{
    public HalflingDungeonQuest_Tier1()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassPriest));
        minClassCount = 4;
        reward = 1000;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(HalflingDungeonQuest_Tier2)});
        name = TextManager.getTextManager().GetText("Quest_HalflingTier01_Name");
        description = TextManager.getTextManager().GetText("Quest_HalflingTier01_Description");
        buildingPos = new UnityEngine.Vector2(14f, 9.5f);

    }

}
