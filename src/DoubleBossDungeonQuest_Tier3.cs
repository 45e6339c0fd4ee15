/*
 * Defines an active, visible victory quest that needs one completion of DoubleBossDungeon. It
 * rewards a PierceWandItem and lists four classes.
 */
using UnityEngine;

public class DoubleBossDungeonQuest_Tier3 : VictoryQuestBase
{
    public DoubleBossDungeonQuest_Tier3()
        : base()
    {
        dungeonGoal.Add(typeof(DoubleBossDungeon), 1);

        active = true;
        hidden = false;

        anyOneDungeon = false;

        classList.Add(typeof(ClassBloodmage));
        classList.Add(typeof(ClassWarlord));
        classList.Add(typeof(ClassAssassin));
        classList.Add(typeof(ClassPaladin));

        // Equals the number of classes added to classList above.
        minClassCount = 4;

        rewardItem = new PierceWandItem();

        name = TextManager.getTextManager().GetText("Quest_DoubleBossTier03_Name");

        description = TextManager.getTextManager().GetText("Quest_DoubleBossTier03_Description");

        buildingPos = new Vector2(14.5f, 11.1f);
    }
}
