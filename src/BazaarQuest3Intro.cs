/*
 * A hidden victory quest that queues BazaarQuest3 once won and announces it with a one-line demon
 * toast under the Quest_Bazaar03_Heading text. No dungeon goal is set here, so its win condition
 * comes from VictoryQuestBase.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest3Intro : VictoryQuestBase
{
    public BazaarQuest3Intro(): base()
    {
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest3) });
        name = "BAZAAR STEPPING STONE TO QUEST 3";
        description = "BEAT ANY DUNGEON THE BANK REACHES LVL 2";
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        SpriteBase spriteSpeaker4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Announce"), spriteSpeaker4));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Heading"), currentSpeeches)));
    }
}
