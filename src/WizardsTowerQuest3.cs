/*
 * Building quest met only by tower level 3, ending the tower quest chain. Completion queues the
 * easy blood mage quest and toasts the blood mage class, followed by a level-11 golem panel with
 * an advisor line.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardsTowerQuest3 : BuildingQuestBase
{
    public WizardsTowerQuest3()
    {
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(EasyBloodMageQuest));
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassBloodmage(), null)));
        List<ToastInfoPanelBase> tempMessages = new List<ToastInfoPanelBase>();
        // Same portrait crop as in the level-2 quest, paired here with the level-2-to-3 text.
        SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3.0f, 3.0f);
        tempMessages.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level2To3"), tempSprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Golem(11), tempMessages)));
    }

}
