/// <summary>
/// Same buildings, any-one rule, name and addition toast as SecondGuildQuest, but completing it
/// spawns no starting dungeon buildings.
/// </summary>
public class SecondGuildQuestAlt : BuildingQuestBase {
    public SecondGuildQuestAlt() {
        buildings.Add(typeof(AdventurersGuild_lvl2));
        buildings.Add(typeof(ThiefDen_lvl1));
        buildings.Add(typeof(Church_lvl1));
        buildings.Add(typeof(WizardsTower_lvl1));
        anyOneBuilding = true;
        hidden = false;
        active = true;
        // The only completion event: queuing CityExpansionQuest.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(CityExpansionQuest)});
        name = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastName");
        description = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastDescription");
    }
    public override void DoAdditionToast() {
        bool expansionDone = false;
        // A completed CityExpansionQuest suppresses both the toast and the
        // AdvisorTutSecondGuildQuest addition, and so does hidden being true.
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
