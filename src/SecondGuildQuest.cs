/// <summary>
/// Quest that completes as soon as any one of the four listed buildings exists, because
/// anyOneBuilding is set. On completion it spawns the three starting dungeon buildings and queues
/// CityExpansionQuest.
/// </summary>
public class SecondGuildQuest : BuildingQuestBase {
    public SecondGuildQuest() {
        buildings.Add(typeof(AdventurersGuild_lvl2));
        buildings.Add(typeof(ThiefDen_lvl1));
        buildings.Add(typeof(Church_lvl1));
        buildings.Add(typeof(WizardsTower_lvl1));
        anyOneBuilding = true;
        hidden = false;
        active = true;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon01_Building)});
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon02_Building)});
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon03_Building)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(CityExpansionQuest)});
        name = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastName");
        description = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastDescription");
    }
    public override void DoAdditionToast() {
        bool expansionDone = false;
        // The loop scans all completed quests without stopping at a match. Only when
        // CityExpansionQuest is absent and this quest is not hidden does it show the toast and add
        // AdvisorTutSecondGuildQuest.
        foreach (System.Type questType in KingdomManager.questManager.CompleteQuests) {
            if (questType == (object)typeof(CityExpansionQuest)) {
                expansionDone = true;
            }
        }
        if (!expansionDone && !hidden) {
            System.Collections.Generic.List<ToastInfoPanelBase> infoPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();
            infoPanels.Add(ToastInfoTextPanel.CreateNew(Description));
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, infoPanels)));
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutSecondGuildQuest)));
        }
    }
}
