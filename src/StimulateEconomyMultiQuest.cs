/*
 * Groups the two economy quests into one hidden umbrella quest that completes once both are done.
 * Its completion starts many events: it closes the sub-quests and the dwarf and elf find quests
 * without reward, spawns the bank and two gateway dungeon buildings, queues the next quests, and
 * adds and then completes two advisor tutorial quests. Demo mode adds one more completion event
 * that shows a message. The completion toast announces a new building with two localized text
 * panels.
 */
using System.Collections.Generic;

using UnityEngine;

public class StimulateEconomyMultiQuest : MultiQuestBase
{
    public StimulateEconomyMultiQuest()
    {
        active = true;
        hidden = true;

        requiredQuests.Add(typeof(StimulateEconomyQuest));
        requiredQuests.Add(typeof(StimulateEconomyQuest02));
        // Both listed quests must be done, so finishing only one of them leaves this quest open.
        numberNeeded = 2;

        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(StimulateEconomyQuest) });
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(StimulateEconomyQuest02) });

        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(FindDwarvesQuest) });
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(FindElvesQuest) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl1) });

        // Queues the staggered follow-up quest, which later spawns the wizard and thief gateways,
        // and the pactmaker multi-quest.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StimulateEconomyStaggerQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindPactmakerMultiQuest01) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(OneDungeonPietyQuest) });

        // Each gateway here gets its dungeon building plus two queued quests: a find quest and the
        // gateway's first quest.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(WarriorGatewayDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindTaurogQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WarriorGatewayQuest01) });

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(PriestGatewayDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindGlowingGuardianQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PriestGatewayQuest01) });
        
        // The add events are registered ahead of the matching complete events, so each tutorial
        // quest is added before it is completed.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialMapQuest) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialMapQuest_2) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialMapQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialMapQuest_2) });

        name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");

        questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
        questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
        questInfoSpriteNum = 3078;

        buildingPos = new Vector2(10.5f, 11f);

        // Only demo mode adds this extra completion event. It goes after all the others and shows
        // a fixed end-of-demo message.
        if(InfoCarrier.GetInfoCarrier().DemoMode)
        {
            AddCompletionEvent(typeof(UIShowMessageEvent), new object[] { "Thanks for trying out Desktop Dungeons!\nThere's lots more to do, but you can't unlock anything past this point unless you buy the game.\nYou're still welcome to visit some dungeons, and see if you can beat them though ;)" });
        }
    }

    /// <summary>
    /// Builds a list of two localized text panels and posts one toast event that carries them under
    /// the new-building heading.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> textPanelList = new List<ToastInfoPanelBase>();
        textPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion01")));
        textPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion02")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), textPanelList)));        //Add a new toast to announce that the user unlocked a building
    }
}
