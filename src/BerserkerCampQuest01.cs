/*
 * A visible victory quest for clearing BerserkerCampDungeon once, with minClassCount set to 4 and
 * a FireHeartItem reward. It is placed on the town map at buildingPos.
 */
using UnityEngine;

public class BerserkerCampQuest01 : VictoryQuestBase
{
    public BerserkerCampQuest01() : base()
    {

        dungeonGoal.Add(typeof(BerserkerCampDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;
        rewardItem = new FireHeartItem();

        name = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Name");
        description = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Description");
        buildingPos = new Vector2(17.75f, 14.5f);
    }
}
