/// <summary>
/// Last halfling tier: four more classes, a minimum class count of 4, a reward of 1000 plus a
/// CrystalBallItem, and no further quest queued. Its building position sits at 9.2, below the 9.5
/// used by the earlier tiers.
/// </summary>
public class HalflingDungeonQuest_Tier3 : VictoryQuestBase
{
    public HalflingDungeonQuest_Tier3()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassBloodmage));
        classList.Add(typeof(ClassWarlord));
        classList.Add(typeof(ClassAssassin));
        classList.Add(typeof(ClassPaladin));
        minClassCount = 4;
        reward = 1000;
        rewardItem = new CrystalBallItem();
        name = TextManager.getTextManager().GetText("Quest_HalflingTier03_Name");
        description = TextManager.getTextManager().GetText("Quest_HalflingTier03_Description");
        buildingPos = new UnityEngine.Vector2(14f, 9.2f);

    }

}
