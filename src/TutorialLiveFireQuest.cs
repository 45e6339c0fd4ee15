/// <summary>
/// Describes a hidden victory quest, already active, tied to TutorialDungeonLiveFire. Its
/// completion list is a batch of type-and-argument pairs: it queues follow-up quests, demolishes
/// both tutorial dungeon buildings, sets the GameStart layer flag and spawns the starter buildings.
/// It also switches the kingdom to Building state, sets gold to 150 and adds the advisor quest. The
/// name and description come from the Tut1 text keys. DoCompletionToast separately queues a toast
/// with a heading.
/// </summary>
public class TutorialLiveFireQuest : VictoryQuestBase
{
    public TutorialLiveFireQuest()
    {
        dungeonType = typeof(TutorialDungeonLiveFire);
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(AdventureGuildQuestAlt));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeon01_Building));
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), typeof(TutorialDungeonLiveFire_Building));

        FlagsBase flags = new FlagsBase();
        flags.SetFlag((int)kingdomLayerSet_LayerFlags.GameStart, true);
        // The trailing true is passed through to LayerFlagSetEvent together with the kingdom
        // panel's layer set and a flag set holding only GameStart.
        AddCompletionEvent(typeof(LayerFlagSetEvent), KingdomManager.interfaceManager.KingdomPanel.LayerSet, flags, true);

        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(PotionBuilding));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(AdventurersGuild_lvl0));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(HumanHome_Tutorial));

        AddCompletionEvent(typeof(QuestQueueEvent), typeof(AllTier3Quest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindOrcsQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindGoblinsQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StarterMultiQuest01));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(StarterMultiQuest02));

        AddCompletionEvent(typeof(SetStateEvent), KingdomState.Building);
        AddCompletionEvent(typeof(SetKingdomGoldEvent), 150);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AdvisorTutorialLiveFireQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TaskUnlockQuest));

        AddCompletionEvent(typeof(QuestQueueEvent), typeof(OneDungeonExperienceQuest));

        active = true;
        hidden = true;
        name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
    }

    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> panelList = new System.Collections.Generic.List<ToastInfoPanelBase>();
        // Panels are added in order, the image message first and then messages 002 and 003, all
        // under the livefire heading.
        panelList.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message001"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67587, 11.233334f, 7.5f)));
        panelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message002")));
        panelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message003")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_Heading"), panelList)));
    }
}
