/*
 * A hidden victory quest over the three starting dungeons, with a goal of 5 each, anyOneDungeon
 * set and a reward of 100. Its completion events demolish the starting dungeon buildings, spawn
 * three new dungeon buildings and queue the economy quests. They also offer the same seven
 * accolades and complete CityExpansionQuest without reward. Its completion toast reuses three of
 * CityExpansionQuest's summary lines after a line of its own.
 */
using System.Collections.Generic;
using UnityEngine;
public class CityExpansionQuest2 : VictoryQuestBase
{
    public CityExpansionQuest2()
    {
        this.dungeonGoal.Add(typeof(StartingDungeon01), 5);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 5);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 5);
        this.active = true;
        // The quest is hidden from the start, and this class has no DoAdditionToast override of
        // its own.
        this.hidden = true;
        this.anyOneDungeon = true;
        reward = 100;
        // These demolish entries omit the false argument that CityExpansionQuest passes for the
        // same buildings, and there are no matching spawn entries.
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon01_Building));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon02_Building));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon03_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(HalflingDungeon_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(GnomeDungeon_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(SimpleDungeon01_Building));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyQuest02));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyMultiQuest));
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new CheekyAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new MaxLevelAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new NoConversionAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new PotionAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new SpecialistAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new UnstoppableAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new WarmongerAccolade());
        // This mirrors CityExpansionQuest's entry for this quest. No questHandlerType is set here,
        // unlike CityExpansionQuest.
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), typeof(CityExpansionQuest));
        this.name = TextManager.getTextManager().GetText("Quest_CityExpansionB_Name");
        this.description = TextManager.getTextManager().GetText("Quest_CityExpansionB_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
        // Only this first line belongs to this quest. The Complete02 to Complete04 texts are
        // CityExpansionQuest's own, and no trophy-move panel is added.
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionB_Complete01")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoPanels)));
    }
}
