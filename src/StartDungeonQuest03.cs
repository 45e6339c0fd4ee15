/*
 * Hidden, active victory quest that needs one clear of StartingDungeon03; on completion it raises
 * a demolish event for StartingDungeon03_Building.
 */
using UnityEngine;

public class StartDungeonQuest03 : VictoryQuestBase
{
    public StartDungeonQuest03()
    {
        dungeonGoal.Add(typeof(StartingDungeon03), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon03_Building) });
    }
}
