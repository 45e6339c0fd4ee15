/*
 * Victory quest for one run of IckSwampDungeon that is active and visible. It lists three classes,
 * pays 500 and spawns the NagaCityDungeon_Building on completion.
 */
using UnityEngine;

public class IckSwampQuest01 : VictoryQuestBase
{
	public IckSwampQuest01()
	{
		#region Dungeon value
		this.buildingPos = new Vector2(14, 3);
		this.dungeonGoal.Add(typeof(IckSwampDungeon), 1);

		#endregion

		#region priority
		active = true;
		hidden = false;
		#endregion

		//from here on this is the stuff you'd actually mess with to design the quest
		anyOneDungeon = false;

		classList.Add(typeof(ClassThief));
		classList.Add(typeof(ClassRogue));
		classList.Add(typeof(ClassAssassin));
		// minClassCount equals the number of classes listed above, three.
		minClassCount = 3;

		#region rewards
        reward = 500;
        // The single argument passed to the event is the building type to spawn.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NagaCityDungeon_Building) });
		#endregion
		
		
		#region Text
        name = TextManager.getTextManager().GetText("Quest_IckSwamp01_Name");
        description = TextManager.getTextManager().GetText("Quest_IckSwamp01_Description");
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
		#endregion
		
		
	}
}
