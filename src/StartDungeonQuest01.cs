/*
 * Hidden, active victory quest that needs one clear of StartingDungeon01; on completion it raises
 * a demolish event for StartingDungeon01_Building.
 */
using UnityEngine;

public class StartDungeonQuest01 : VictoryQuestBase
{
    public StartDungeonQuest01()
    {
        dungeonGoal.Add(typeof(StartingDungeon01), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon01_Building) });
    }
}
