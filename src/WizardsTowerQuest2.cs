/*
 * Building quest met by tower level 2 or 3. Completion queues the easy sorcerer quest and the
 * level-3 tower quest, then shows two toasts: the sorcerer class, and a level-11 goat enemy panel
 * carrying an advisor speech.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardsTowerQuest2 : BuildingQuestBase
{
    public WizardsTowerQuest2()
    {
        buildings.Add(typeof(WizardsTower_lvl2));
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(EasySorcererQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WizardsTowerQuest3));
    }
    
    public override void DoCompletionToast()
    {
        // The class toast is posted first, so it comes before the enemy panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassSorcerer(), null)));
        List<ToastInfoPanelBase> tempMessages = new List<ToastInfoPanelBase>();
        // The advisor portrait is cut from a 128 by 128 region of its texture.
        SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0,0,128,128), 3.0f,3.0f);
        tempMessages.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level1To2"), tempSprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Goat(11), tempMessages)));
    }

}
