/*
 * Defines an active, visible quest for another clear of the Steel Hall dungeon, with a minimum
 * class count of four. Completing it spawns the vicious Steel Hall dungeon building, and a custom
 * sprite and tooltip show that reward.
 */
using UnityEngine;

public class SteelHallQuest02 : VictoryQuestBase
{
    public SteelHallQuest02() : base()
    {
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;

        minClassCount = 4;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ViciousSteelHallDungeon_Building) });
        
        name = TextManager.getTextManager().GetText("Quest_SteelHall02_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall02_Description");

        buildingPos = new Vector2(18.2f, 8f);

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
