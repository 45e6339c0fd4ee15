/*
 * Pairs an event that names an acting enemy with a handler that answers it by showing a speech
 * bubble beside that enemy. The handler keeps a one-shot flag. The first event it receives shows
 * the meeting dialog with two answer buttons and gives the player a knockback glyph. Every later
 * event shows one of ten random lines instead.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//EVENT-------------------------------------------------------

public class PenMageSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    //---Constructors---
    public PenMageSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

//EVENT HANDLER-----------------------------------------------

public class PenMageSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Belongs to each handler instance and is never cleared here, so the meeting dialog and the
    /// glyph gift happen at most once for each handler.
    /// </summary>
    private bool triggered;

    //---Constructor---
    public PenMageSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(PenMageSubDungeonEvent));

        triggered = false;
    }

    //---Process---
    public virtual void ProcessGameEvent(PenMageSubDungeonEvent _event)
    {
        if(!triggered)
        {
            triggered = true;
            List<ButtonBase> buttonList = new List<ButtonBase>();
            TextManager tm = TextManager.getTextManager();
            string descriptionText = tm.GetText("DungeonSign_PenMageDragonMeet");

            SpriteBase portrait = _event.actor.GetPortrait(2, 2);
            Vector2 talkPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
            buttonList.Add(PaperTextButton.CreateNew(3, 1, tm.GetText("DungeonSign_PenMageDragonYes"), 2, "fonts/DDCalli_18"));
            buttonList.Add(PaperTextButton.CreateNew(3, 1, tm.GetText("DungeonSign_PenMageDragonYes"), 2, "fonts/DDCalli_18"));

            SpeechBubblePanel p = SpeechBubblePanel.CreateNew(descriptionText, buttonList, portrait, ImageAlign.left, talkPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(p));
            // Queued after the panel, in the same branch that sets the flag, so the glyph is
            // granted only on the first meeting.
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new KnockBackGlyph()));
        }
        else
        {
            List<ButtonBase> buttonList = new List<ButtonBase>();
            // The integer overload of Random.Range excludes its upper bound, so index is 0 to 9
            // and the key runs from DungeonSign_PenMageDragon00 to DungeonSign_PenMageDragon09; a
            // roll of 4 gives DungeonSign_PenMageDragon04.
            string index = Mathf.FloorToInt(UnityEngine.Random.Range(0, 10)).ToString();
            string idString = "DungeonSign_PenMageDragon0" + index;
            string descriptionText = TextManager.getTextManager().GetText(idString);

            SpriteBase portrait = _event.actor.GetPortrait(2, 2);
            Vector2 talkPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
            SpeechBubblePanel p = SpeechBubblePanel.CreateNew(descriptionText, portrait, ImageAlign.left, talkPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(p));
        }
    }
}
