/*
 * Item quest asking for a GoatHead, with a dungeon goal of one clear each of three starting
 * dungeons rather than a single dungeon type. On completion it spawns four buildings and queues
 * five follow-up quests, and it adds and then completes AdvisorTutorialExplainFighterAltQuest. Its
 * toasts share the Taxidermist text keys except for the description. Showing the addition toast
 * also adds the AdvisorTutRaceClassSelectQuest tutorial quest.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaxidermistQuestAlt : ItemQuestBase
{

    public TaxidermistQuestAlt() : base()
    {
        questHandlerType = typeof(ItemQuestHandler);

        // Each of the three starting dungeons is entered with a goal count of 1.
        dungeonGoal.Add(typeof(StartingDungeon01), 1);
        dungeonGoal.Add(typeof(StartingDungeon02), 1);
        dungeonGoal.Add(typeof(StartingDungeon03), 1);

        item = typeof(GoatHead);
        hidden = false;
        active = true;

       
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Taxidermist) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0) });

        // SecondGuildQuestAlt is the first of the five follow-up quests queued on completion.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SecondGuildQuestAlt) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PrepBuildingQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(Trophy02Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyFighterQuest) });

        // The tutorial quest is registered to be added and then completed, so it is closed as soon
        // as this quest finishes.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterAltQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialExplainFighterAltQuest) });

        name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description_Alt");
        buildingPos = new Vector2(11.5f, 9.5f);
    }

    public override void DoCompletionToast()
    {
        // The Taxidermist building spawn is posted directly here and is also one of the registered
        // completion events.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Taxidermist)));

        List<ToastInfoPanelBase> tiPanels = new List<ToastInfoPanelBase>();

        // The single loaded portrait goes to the last speech panel, and clones of it go to the
        // three panels before it, so no two panels share a sprite.
        SpriteBase advSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0, 0, 128, 128), 3, 3);

        tiPanels.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent() ));
        tiPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete01")));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete02"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2,3,3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete03"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2, 3, 3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete04"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2, 3, 3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete05"), advSprite2));


        // The panels become one quest toast, shown in the order they were added.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, tiPanels)));
    }

    public override void DoAdditionToast()
    {
        // Nothing is shown or added while the quest is hidden; the constructor leaves hidden
        // false.
        if (!hidden)
        {
            List<ToastInfoPanelBase> tiPanels = new List<ToastInfoPanelBase>();
            SpriteBase advSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
            // Speech order is the advisor with this quest's description, then the taxidermist with
            // the shared second description line.
            tiPanels.Add(ToastInfoSpeechPanel.CreateNew(Description, advSprite));
            SpriteBase advSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0, 0, 128, 128), 3, 3);
            tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Description02"), advSprite2));
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, tiPanels)));

            // This tutorial quest is added only on the path where the addition toast is shown, so
            // a hidden quest skips both.
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutRaceClassSelectQuest)));
        }
    }
}
