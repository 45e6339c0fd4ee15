/*
 * A visible victory quest over the three starting dungeons, marked complete by
 * CityExpansionQuestHandler once the three start-dungeon quests are done. Its completion events
 * demolish the tutorial building, spawn and demolish the starting dungeon buildings, and spawn
 * three new dungeon buildings and a tavern. They also close out the second-guild and advisor
 * tutorial quests, queue economy, explorer and race-finding quests, and make seven accolades
 * available. This quest and CityExpansionQuest2 each queue a reward-free completion of the other.
 * Toasts show the quest when it is added and a four-line summary with a trophy-move panel when it
 * completes.
 */
using System.Collections.Generic;
using UnityEngine;
public class CityExpansionQuest : VictoryQuestBase
{
    public CityExpansionQuest()
    {
        // Each starting dungeon has a goal of 1 and anyOneDungeon is false; CityExpansionQuest2
        // raises each goal to 5 and sets anyOneDungeon true.
        this.dungeonGoal.Add(typeof(StartingDungeon01), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 1);
        // The handler named here counts completed StartDungeonQuest entries and marks this quest
        // complete.
        this.questHandlerType = typeof(CityExpansionQuestHandler);
        this.active = true;
        this.hidden = false;
        this.anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon04_Building));
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), typeof(SecondGuildQuest));
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), typeof(SecondGuildQuestAlt));
        // Each of the three starting dungeon buildings gets both a spawn and a demolish entry, all
        // six passing false as the extra argument. CityExpansionQuest2 registers only the demolish
        // entries, and without that argument.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon01_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon02_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon03_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon01_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon02_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(StartingDungeon03_Building), false);
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(HalflingDungeon_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(GnomeDungeon_Building));
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(SimpleDungeon01_Building));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Tavern));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdvisorTutorialMapQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyQuest02));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StimulateEconomyMultiQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(UnlockExplorerQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindElvesQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindDwarvesQuest));
        // Each accolade is a new instance made when the quest is built; CityExpansionQuest2
        // creates its own separate set of the same seven.
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new CheekyAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new MaxLevelAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new NoConversionAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new PotionAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new SpecialistAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new UnstoppableAccolade());
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new WarmongerAccolade());
        // CityExpansionQuest2 lists this quest the same way, so completing either one queues a
        // reward-free completion of the other.
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), typeof(CityExpansionQuest2));
        // Both advisor tutorial quests registered here for adding are registered again just below
        // for completion.
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdvisorTutRaceClassSelectQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdvisorTutSecondGuildQuest));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AnyGatewayQuest));
        AddCompletionEvent(typeof(QuestCompleteEvent), typeof(AdvisorTutRaceClassSelectQuest));
        AddCompletionEvent(typeof(QuestCompleteEvent), typeof(AdvisorTutSecondGuildQuest));
        this.name = TextManager.getTextManager().GetText("Quest_CityExpansionA_Name");
        this.description = TextManager.getTextManager().GetText("Quest_CityExpansionA_Description");
        this.buildingPos = new Vector2(10.5f, 11f);
        this.customRewardSpriteNum = 21507;
        this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
        // The trophy-move event panel comes before the four completion texts.
        toastInfoPanels.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent()));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete01")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoPanels)));
    }

    public override void DoAdditionToast()
    {
        // The constructor sets hidden to false, so this toast shows unless hidden is changed
        // afterwards.
        if (hidden == true)
        {
            return;
        }
        List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        // The quest description comes first, then the advisor's second description line as speech
        // beside the advisor portrait.
        toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(base.Description));
        toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Description_02"), sprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, toastInfoPanels)));
    }
}
