/*
 * Defines an active, visible quest that asks for one clear of the Steel Hall dungeon, with a
 * priest, monk and paladin class list and a minimum class count of three. Completing it pays 500
 * and spawns the Namtar dungeon building.
 */
using UnityEngine;

public class SteelHallQuest01 : VictoryQuestBase
{
    public SteelHallQuest01() : base()
	{
        buildingPos = new Vector2(17.1f, 4.5f);
        
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);

		active = true;
		hidden = false;
		anyOneDungeon = false;

		classList.Add(typeof(ClassPriest));
		classList.Add(typeof(ClassMonk));
		classList.Add(typeof(ClassPaladin));
		minClassCount = 3;

		reward = 500;
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(NamtarDungeon_Building)});
		
		name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
		description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");
		
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
