using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden, active multi-quest over the three starter dungeon quests with a needed count of 2. On
/// completion it spawns the BlackSmith building and queues BlacksmithQuest2 and
/// HalflingDungeonQuest01. Its completion toast is replaced by a new-building notice that includes
/// an advisor speech panel.
/// </summary>
public class StarterMultiQuest02 : MultiQuestBase
{
    public StarterMultiQuest02()
    {
        active = true;
        hidden = true;
        numberNeeded = 2;
        requiredQuests.Add(typeof(StartDungeonQuest01));
        requiredQuests.Add(typeof(StartDungeonQuest02));
        requiredQuests.Add(typeof(StartDungeonQuest03));
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(BlackSmith) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BlacksmithQuest2) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(HalflingDungeonQuest01) });
        name = "starter02multi";
        description = "starter02multi";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> speechPanels = new List<ToastInfoPanelBase>();
        // The rectangle uses the same min x, min y, max x, max y pixel form that
        // SpriteSheet.CalcUVInfo produces and covers a 128x128 portrait; 3 and 3 take the in-game
        // width and height positions used by SpriteSheet.GetSprite.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
        speechPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Intro"), sprite));
        // The speech panel list is nested in the toast text panel, and the toast is shown by
        // queuing it as an event.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), speechPanels)));
    }
}
