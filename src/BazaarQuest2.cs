/*
 * A building quest met by any one Bazaar_lvl1; it follows BazaarQuest in the chain. Completion
 * branches three ways: it queues BankQuest1Intro and OneDungeonSpendQuest and makes a
 * NoSpendingAccolade available. Its toast alternates demon, advisor and demon across three lines
 * under the Bazaar_Level0To1_Heading text.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest2 : BuildingQuestBase
{
    public BazaarQuest2() : base()
    {
        buildings.Add(typeof(Bazaar_lvl1));
        anyOneBuilding = true;
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BankQuest1Intro) });
        // This event carries a new accolade instance as its argument, while the two queue events
        // around it carry quest types.
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new NoSpendingAccolade() });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(OneDungeonSpendQuest) });

        name = "BAZAR2";
        description = "PGRADE THE BAZAR";
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        // speaker1 is the advisor portrait and speaker3 is the demon portrait; the speeches below
        // pick between them line by line.
        SpriteBase spriteSpeaker1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
        SpriteBase spriteSpeaker3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);

        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_1"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker3, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_2"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker1, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_3"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker3, 3, 3)));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_Heading"), currentSpeeches)));
    }
}
