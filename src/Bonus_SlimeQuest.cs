/*
 * Visible victory quest with a goal of one SlimePitDungeon, three listed classes with
 * minClassCount 3, and the goblin race. It rewards 500 and a RockHeartItem.
 */
using UnityEngine;

public class Bonus_SlimeQuest : VictoryQuestBase
{
	public Bonus_SlimeQuest() : base()
	{
		dungeonGoal.Add(typeof(SlimePitDungeon), 1);
        active = true;
        hidden = false;
        classList.Add(typeof(ClassTransmuter));
		classList.Add(typeof(ClassCrusader));
		classList.Add(typeof(ClassTinker));
		minClassCount = 3;
        raceList.Add(typeof(RaceGoblin));
        reward = 500;
		rewardItem = new RockHeartItem();
		name = TextManager.getTextManager().GetText("Quest_BonusSlime_Name");
		description = TextManager.getTextManager().GetText("Quest_BonusSlime_Description");
		// Same x as the oasis quest's buildingPos, with a different y.
		buildingPos = new Vector2(7f, 2.5f);
	}
}
