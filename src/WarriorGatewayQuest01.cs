/*
 * Visible victory quest for the warrior gateway dungeon, limited to the fighter and berserker
 * classes with a minimum class count of two and a reward of 250. On completion it spawns the
 * bridge troll dungeon building, queues the first bridge troll quest and adds the sokoban puzzles,
 * registered in that order. Its completion toast shows one localized text panel.
 */
using UnityEngine;

public class WarriorGatewayQuest01 : VictoryQuestBase
{
    public WarriorGatewayQuest01() : base()
    {
        buildingPos = new Vector2(2.5f, 7.5f);
        
        dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
        active = true;
        hidden = false;

        anyOneDungeon = false;
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));

        minClassCount = 2;
        reward = 250;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(BridgeTrollDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BridgeTrollQuest01) });
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(SokobanPuzzles) });

        name = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Description");

        // A custom reward icon and a tooltip with the dungeon-unlock text.
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }

    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> infoPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();

        infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WarriorGateway01_Complete01")));
        
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanels)));
    }
}
