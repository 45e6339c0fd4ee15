/*
 * Describes a hidden quest that starts active and is tied to the level-1 Adventurers Guild
 * building. The constructor records that building and a list of completion events, each an event
 * type paired with an argument array. DoCompletionToast posts events and toasts straight to
 * EventManager. The tutorial house swap, demolishing HumanHome_Tutorial and spawning
 * HumanHome_lvl1, appears in both places.
 */
using System.Collections.Generic;

public class AdventureGuildQuestAlt : BuildingQuestBase
{
    public AdventureGuildQuestAlt()
    {
        buildings.Add(typeof(AdventurersGuild_lvl1));

        anyOneBuilding = true;

        hidden = true;

        active = true;

        AddCompletionEvent(typeof(BuildingDemolishEvent), new object[] { typeof(HumanHome_Tutorial) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(HumanHome_lvl1) });

        // Five follow-up quests are queued, one QuestQueueEvent each, in the order listed.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AdventureGuildQuest2) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyFighterQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ChurchQuest1) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WizardsTowerQuest1) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ThiefDenQuest1) });

        // The live-fire advisor quest is registered to be added and then completed, in that order,
        // before the fighter explanation quest is added.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialLiveFireQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialLiveFireQuest) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterAltQuest) });
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new BuildingDemolishEvent(typeof(HumanHome_Tutorial)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));

        // Holds the inner panels that the heading toast below displays under its title.
        List<ToastInfoPanelBase> toastPanels = new List<ToastInfoPanelBase>();
        SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new UnityEngine.Vector4(0, 0, 128, 128), 3, 3);
        toastPanels.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message004"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67588, 11.233334f, 7.5f)));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_GuildHeading"), toastPanels)));

        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassFighter(), null)));
    }
}
