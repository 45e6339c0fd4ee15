/*
 * Item quest that asks for a GoatHead from TutorialDungeon04 and, once complete, reshapes the
 * kingdom. The constructor registers completion events that spawn four buildings, demolish the
 * tutorial dungeon's building, queue eight follow-up quests, and add and then complete an advisor
 * tutorial quest. DoAdditionToast shows the quest's introduction while it is not hidden, and
 * DoCompletionToast posts the Taxidermist spawn and a sequence of toast panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaxidermistQuest : ItemQuestBase  
{

    public TaxidermistQuest() : base()
    {
        questHandlerType = typeof(ItemQuestHandler);
        dungeonType = typeof(TutorialDungeon04);

        item = typeof(GoatHead);
        hidden = false;
        active = true;

        // Building spawns are registered first, then the demolish, then the queued quests; each
        // call passes an event type along with its arguments as an object array.
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Taxidermist) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon04_Building) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PrepBuildingQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SecondGuildQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest02) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest03) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(Trophy02Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyFighterQuest) });
        
        // The advisor quest is registered as added and then as completed, so finishing this quest
        // both adds that quest and closes it.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialExplainFighterQuest) });


        name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description");
        buildingPos = new Vector2(11.5f, 9.5f);
    }

    public override void DoCompletionToast()
    {
        // The Taxidermist spawn is posted here directly as well as being registered as a
        // completion event.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Taxidermist)));

        List<ToastInfoPanelBase> tiPanels = new List<ToastInfoPanelBase>();

        // The portrait is loaded once; the first three speech panels each get a clone and the last
        // takes the original, so every panel holds its own sprite instance.
        SpriteBase advSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0, 0, 128, 128), 3, 3);

        // Panels run in list order: the trophy-move event, one text line, then four lines spoken
        // by the taxidermist.
        tiPanels.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent() ));
        tiPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete01")));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete02"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2,3,3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete03"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2, 3, 3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete04"), SpriteLoader.GetSpriteLoader().CloneSprite(advSprite2, 3, 3)));
        tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete05"), advSprite2));


        // All panels go into a single quest toast that is posted through the event queue.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, tiPanels)));
    }

    public override void DoAdditionToast()
    {
        // The constructor sets hidden to false, so the introduction shows unless something sets
        // the flag later.
        if (!hidden)
        {
            List<ToastInfoPanelBase> tiPanels = new List<ToastInfoPanelBase>();
            SpriteBase advSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
            // The advisor reads the quest description first, then the taxidermist speaks the
            // second description line under a separately loaded portrait.
            tiPanels.Add(ToastInfoSpeechPanel.CreateNew(Description, advSprite));
            SpriteBase advSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0, 0, 128, 128), 3, 3);
            tiPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Description02"), advSprite2));
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, tiPanels)));
        }
    }
}
