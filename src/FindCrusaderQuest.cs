/*
 * Declares the event raised on meeting the crusader, and the hidden quest it drives. The quest
 * uses the crusader set piece in a global region and FindCrusaderQuestHandler. Its only completion
 * event adds the crusader class to the codex. The completion toast shows an advisor speech line
 * inside a class panel for ClassCrusader.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindCrusaderEvent : GameEvent
{
    public EnemyBase actor;

    public FindCrusaderEvent(EnemyBase _actor) : base()
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "found the crusader ";
    }
}

[Serializable()]
public class FindCrusaderQuest : QuestBase
{
    public FindCrusaderQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(FindCrusaderSetPiece);

        regionType = typeof(GlobalRegion01);

        questHandlerType = typeof(FindCrusaderQuestHandler);

        // The codex entry is keyed by the string form of the ClassCrusader type, not by the type
        // itself.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] { typeof(ClassCrusader).ToString() });

        name = "hurhsadgasdg";

        description = "dfgasdgsd";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoPanelList = new List<ToastInfoPanelBase>();

        // Cuts the advisor portrait from the 128 by 128 region at the texture origin.
        SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);

        toastInfoPanelList.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindCrusader_Completion01"), portrait));

        // The toast speech panel is wrapped in a class panel built from a fresh ClassCrusader.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassCrusader(), toastInfoPanelList)));
    }
}
