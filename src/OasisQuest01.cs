/// <summary>
/// Active, hidden quest whose goal maps OasisDungeon to 1 with anyOneDungeon off. On completion it
/// queues ShiftingDungeonQuest01 and a spawn of ShiftingDungeon_Building, and it shows an
/// unlock-dungeon reward tooltip.
/// </summary>
public class OasisQuest01 : VictoryQuestBase
{
	public OasisQuest01()
	{
		dungeonGoal.Add(typeof(OasisDungeon), 1);
		active = true;
		hidden = true;
		anyOneDungeon = false;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(ShiftingDungeonQuest01));
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(ShiftingDungeon_Building));
		name = TextManager.getTextManager().GetText("Quest_Oasis01_Name");
		description = TextManager.getTextManager().GetText("Quest_Oasis01_Description");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
