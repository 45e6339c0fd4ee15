/*
 * Hidden, active victory quest that needs one clear of StartingDungeon02; on completion it raises
 * a demolish event for StartingDungeon02_Building.
 */
using UnityEngine;

public class StartDungeonQuest02 : VictoryQuestBase
{
    public StartDungeonQuest02()
    {
        dungeonGoal.Add(typeof(StartingDungeon02), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon02_Building) });
    }
}
