/*
 * An active, hidden multi-dungeon quest configured entirely in its constructor. The constructor
 * fills the base class's dungeon, race and class lists, then sets name, description and reward.
 * The completion toast is overridden to show a single text panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class TESTMultidungeonQuest : MultiDungeonQuestBase
{
    public TESTMultidungeonQuest() : base() {
        active = true;
        hidden = true;

        dungeonType = typeof(WarriorGatewayDungeon);

        defeatDungeonList.Add(typeof(WarriorGatewayDungeon));
        defeatDungeonList.Add(typeof(PriestGatewayDungeon));
        defeatDungeonList.Add(typeof(ThiefGatewayDungeon));

        raceList.Add(typeof(RaceGoblin));
        defeatRaceList.Add(typeof(RaceGoblin));
        defeatRaceList.Add(typeof(RaceHalfDragon));
        defeatRaceList.Add(typeof(RaceGoblin));

        classList.Add(typeof(ClassWizard));
        defeatClassList.Add(typeof(ClassWizard));
        defeatClassList.Add(typeof(ClassHalfDragon));
        defeatClassList.Add(typeof(ClassRogue));

        name = "TESTTESTTEST";
        description = "TESTTESTTEST";
        reward = 1000;
    }

    /// <summary>
    /// Wraps one text panel in a quest toast. The toast is raised through EventManager as a
    /// UIToastAddEvent rather than shown directly.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
        infoPanels.Add(ToastInfoTextPanel.CreateNew("YOU GOT THE MONEY!"));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanels)));
    }
}
