/*
 * A visible quest tied to RevenantDungeon. BazaarQuest5Handler completes it when no shop pickups
 * remain while the current dungeon is a key in DungeonList. Completion queues BazaarBuildQuest3,
 * and the toast is a single demon line.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest5 : QuestBase
{
    public BazaarQuest5() : base()
    {
        // DungeonList is keyed by dungeon type. The handler checks only whether the key is
        // present, so it does not read the value 1.
        DungeonList.Add(typeof(RevenantDungeon), 1);
        hidden = false;
        active = true;

        questHandlerType = typeof(BazaarQuest5Handler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarBuildQuest3) });

        name = TextManager.getTextManager().GetText("Quest_Bazaar05_Name");
        description = TextManager.getTextManager().GetText("Quest_Bazaar05_Description");
        questInfoHeader = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Header");
        questInfoTooltip = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Tooltip");
        questInfoSpriteNum = 3078;
        buildingPos = new Vector2(10.2f, 4.2f);
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        SpriteBase spriteSpeaker4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Completion"), spriteSpeaker4));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, currentSpeeches)));
    }
}
