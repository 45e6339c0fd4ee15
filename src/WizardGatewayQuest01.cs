/*
 * Victory quest completed by clearing the gateway dungeon once with a party that meets the wizard
 * and sorcerer class requirement. Completion spawns the rock garden building, queues its quest,
 * adds Sokoban puzzles and shows a one-message toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardGatewayQuest01 : VictoryQuestBase
{
    public WizardGatewayQuest01()
    {
        buildingPos = new Vector2(10.2f, 14);
        dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassSorcerer));
        minClassCount = 2;

        reward = 250;

        // Each completion event pairs an event type with a target type: spawn a building, queue
        // the follow-up quest, add a puzzle set.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(RockGardenDungeon_Building));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(RockGardenQuest01));
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));

        name = TextManager.getTextManager().GetText("Quest_WizardGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_WizardGateway01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");

    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> messages = new List<ToastInfoPanelBase>();
        // The one text panel is wrapped in a quest panel and delivered through the event queue
        // rather than shown directly.
        messages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WizardGateway01_Complete01")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, messages)));
    }

}
