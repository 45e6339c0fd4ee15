/*
 * Defines an active, visible victory quest whose goal is one completion of ShiftingDungeon, tied
 * to the wizard, sorcerer and bloodmage classes with a minimum class count of 3. It rewards 500
 * and, on completion, raises DungeonBuildingSpawnEvent for the demon library dungeon building,
 * with a custom unlock-dungeon reward icon and tooltip.
 */
using UnityEngine;

public class ShiftingDungeonQuest01 : VictoryQuestBase
{
	public ShiftingDungeonQuest01()
	{
		this.buildingPos = new Vector2(10.2f, 16f);
		this.dungeonGoal.Add(typeof(ShiftingDungeon), 1);
		this.active = true;
		this.hidden = false;
		this.anyOneDungeon = false;
		this.classList.Add(typeof(ClassWizard));
		this.classList.Add(typeof(ClassSorcerer));
		this.classList.Add(typeof(ClassBloodmage));
		this.minClassCount = 3;
		this.reward = 500;
		this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]
		{
			typeof(DemonLibraryDungeon_Building)
		});
		this.name = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Name");
		this.description = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Description");
		this.customRewardSpriteNum = 21507;
		this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
