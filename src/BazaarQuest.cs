/*
 * An item quest, checked by ItemQuestHandler, for picking up BazaarScrollItem; it starts the
 * bazaar chain. On completion it queues a BuildingSpawnEvent for Bazaar_lvl0 and a QuestQueueEvent
 * for BazaarQuest2. DoCompletionToast shows a text toast headed by Bazaar_Heading, with two
 * advisor lines followed by one demon line.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest : ItemQuestBase
{
    public BazaarQuest() : base()
    {
        questHandlerType = typeof(ItemQuestHandler);
        item = typeof(BazaarScrollItem);
        hidden = true;
        active = true;

        // The spawn event is listed before the queue event, so the building spawn comes ahead of
        // the follow-up quest in the completion list.
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bazaar_lvl0) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest2) });

        name = "BAZAR";
        description = "GET THE BAZAR SCROLL";
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        // Two portraits are loaded here, speaker1 for the advisor and speaker3 for the demon. Each
        // speech clones the portrait of its own speaker.
        SpriteBase spriteSpeaker1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
        SpriteBase spriteSpeaker3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);

        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro00"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker1, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro01"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker1, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro02"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker3, 3, 3)));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Heading"), currentSpeeches)));
    }
}
