/// <summary>
/// Victory quest for clearing ViciousTowerDungeon01 once; GoatTowerQuest01 queues it, with a reward
/// of 9999 and the same building position.
/// </summary>
public class GoatTowerQuest02 : VictoryQuestBase
{
	public GoatTowerQuest02()
	{
		dungeonGoal.Add(typeof(ViciousTowerDungeon01), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;		
		reward = 9999;
		name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Name");
		description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Description");
		buildingPos = new UnityEngine.Vector2(13.7f, 14.5f);
	}
}
