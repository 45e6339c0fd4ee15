/// <summary>
/// Second halfling tier, with the same goal, class minimum and reward as Tier1 but four other
/// classes. It adds three completion events: one spawns the DoubleBossDungeon building, one queues
/// DoubleBossDungeonQuest_Tier3 and one queues HalflingDungeonQuest_Tier3. The custom reward sprite
/// and the unlock-dungeon tooltip advertise that new building.
/// </summary>
public class HalflingDungeonQuest_Tier2 : VictoryQuestBase
{
    public HalflingDungeonQuest_Tier2()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassSorcerer));
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassRogue));
        classList.Add(typeof(ClassMonk));
        minClassCount = 4;
        reward = 1000;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(DoubleBossDungeon_Building)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(DoubleBossDungeonQuest_Tier3)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(HalflingDungeonQuest_Tier3)});
        name = TextManager.getTextManager().GetText("Quest_HalflingTier02_Name");
        description = TextManager.getTextManager().GetText("Quest_HalflingTier02_Description");
        buildingPos = new UnityEngine.Vector2(14f, 9.5f);
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");

    }

}
