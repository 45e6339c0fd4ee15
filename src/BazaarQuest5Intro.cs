/*
 * A hidden victory quest queued by BazaarQuest5IntroMulti. Once won, it queues BazaarQuest5 and
 * announces it with a one-line demon toast under the Quest_Bazaar05_Heading text. No dungeon goal
 * is set here, so its win condition comes from VictoryQuestBase.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest5Intro : VictoryQuestBase
{
    public BazaarQuest5Intro(): base()
    {
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest5) });
        name = "BAZAAR STEPPING STONE TO QUEST 5";
        description = "BEAT ANY DUNGEON THE BANK REACHES LVL 3";
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        SpriteBase spriteSpeaker4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Announce"), spriteSpeaker4));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Heading"), currentSpeeches)));
    }
}
