/// <summary>
/// A visible, active victory quest that is met by clearing the rock garden dungeon once. On
/// completion it queues two follow-up quests and spawns two new dungeon buildings.
/// </summary>
public class RockGardenQuest01 : VictoryQuestBase
{
	public RockGardenQuest01() : base()
	{
		buildingPos = new UnityEngine.Vector2(11.5f, 15.5f);
		
		// One clear of RockGardenDungeon is required. With anyOneDungeon off, this goal list is
		// not treated as a choice between dungeons.
		dungeonGoal.Add(typeof(RockGardenDungeon), 1);
		
		active = true;
		hidden = false;
		anyOneDungeon = false;
		
		// The completion events are listed in pairs: each pair queues a quest and spawns a dungeon
		// building.
		AddCompletionEvent(typeof(QuestQueueEvent),      new object[] { typeof(ShiftingDungeonQuest01)          } );
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ShiftingDungeon_Building)           } );
		
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(DesertDragonDungeon_Building) } );
		AddCompletionEvent(typeof(QuestQueueEvent),      new object[] { typeof(BonusOasisMultiQuest)       } );
		
		name = TextManager.getTextManager().GetText("Quest_RockGarden01_Name");
		description = TextManager.getTextManager().GetText("Quest_RockGarden01_Description");
		customRewardSpriteNum = 21507;
		// The reward tooltip reuses a shared text key, not one specific to this quest.
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
