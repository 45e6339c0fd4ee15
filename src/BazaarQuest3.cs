/*
 * A visible bazaar quest whose progress is judged by BazaarQuest3Handler, not by a building list.
 * BazaarQuest3Intro queues it, and its completion queues BazaarQuest4. Its name, description and
 * info panel texts come from the Quest_Bazaar03 text keys.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarQuest3 : BuildingQuestBase
{
    public BazaarQuest3() : base()
    {
        hidden = false;
        active = true;

        // No buildings are added to the list, so completion rests on the handler setting Complete.
        questHandlerType = typeof(BazaarQuest3Handler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest4) });

        name = TextManager.getTextManager().GetText("Quest_Bazaar03_Name");
        description = TextManager.getTextManager().GetText("Quest_Bazaar03_Description");
        questInfoHeader = TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Header");
        questInfoTooltip = TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Tooltip");
        questInfoSpriteNum = 3078;
        buildingPos = new Vector2(13.5f, 6.5f);
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        SpriteBase spriteSpeaker4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
        // The single speech uses the loaded sprite directly, without a CloneSprite call.
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Completion"), spriteSpeaker4));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, currentSpeeches)));
    }
}
