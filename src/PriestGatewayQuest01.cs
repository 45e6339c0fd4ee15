/*
 * Defines an active, visible quest whose goal is one clear of PriestGatewayDungeon, with priest
 * and monk in the class list and a minimum class count of 2. It pays a reward of 250. On
 * completion it queues three events: one spawns the cult dungeon building, one queues the first
 * cult quest and one adds Sokoban puzzles. DoCompletionToast shows one localised text panel inside
 * a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class PriestGatewayQuest01 : VictoryQuestBase
{
    public PriestGatewayQuest01() : base()
    {
        this.buildingPos = new Vector2(17.5f, 12f);
        this.dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);
        this.active = true;
        this.hidden = false;
        this.anyOneDungeon = false;
        this.classList.Add(typeof(ClassPriest));
        this.classList.Add(typeof(ClassMonk));
        this.minClassCount = 2;
        this.reward = 250;
        // Each completion event is registered as an event type plus its constructor arguments;
        // here each gets a single type.
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(CultDungeon_Building) });
        this.AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(CultQuest01) });
        this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(SokobanPuzzles) });
        this.name = TextManager.getTextManager().GetText("Quest_PriestGateway01_Name");
        this.description = TextManager.getTextManager().GetText("Quest_PriestGateway01_Description");
        this.customRewardSpriteNum = 21507;
        this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }



    public override void DoCompletionToast()
    {
        // The toast is built from a list of panels, so more text panels could be added before it
        // is queued.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_PriestGateway01_Complete01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
