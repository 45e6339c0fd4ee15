/*
 * Sets up an active, visible victory quest at a fixed building position: a goal of 1 for the
 * MinotaurDungeon type, three listed classes with minClassCount 3, a reward of 500, and a
 * completion event that spawns the DragonIsleDungeon_Building.
 */
using UnityEngine;

public class LabyrinthQuest01 : VictoryQuestBase {

    public LabyrinthQuest01() {
        buildingPos = new Vector2(1.5f, 12.1f);
        dungeonGoal.Add(typeof(MinotaurDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        
        classList.Add(typeof(ClassFighter));

        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassWarlord));
        
        minClassCount = 3;

        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(DragonIsleDungeon_Building));

        name = TextManager.getTextManager().GetText("Quest_Labyrinth01_Name");
        description = TextManager.getTextManager().GetText("Quest_Labyrinth01_Description");
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
