/*
 * Runs the grove's donation conversation. The opening event shows a speech bubble beside the actor
 * with a leave button and up to three donation buttons, each shown only when the player has enough
 * gold and each raising one reply event on mouse release. A reply handler grants its reward,
 * queues a gold spend, sets the shared triggered flag and shows a closing bubble; once triggered
 * is set, later opening events do nothing, so this handler instance offers donations only until
 * one is made.
 */
using System.Collections.Generic;
using UnityEngine;

public class KnowledgeGroveHandler : GameEventHandler {
    bool triggered = false;


    /// <summary>
    /// Registers the four event types this handler processes; each has a matching ProcessGameEvent
    /// overload below.
    /// </summary>
    public KnowledgeGroveHandler() : base(5) {
        typeList.Add(typeof(KnowledgeGroveEvent));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply01));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply02));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply03));
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent _event) {
        if (!triggered) {
            List<ButtonBase> buttons = new List<ButtonBase>();

            string speechText = string.Empty;

            speechText = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove");

            SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);

            Vector2 objectPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            // The leave button has no event attached, unlike the donation buttons.
            PaperTextButton leaveText = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate00"), 2, "fonts/DDCalli_18");
            buttons.Add(leaveText);

            // Each threshold equals the gold its reply spends, so a button appears only when the
            // player can pay. Example: with 20 gold the bubble holds the leave button and the 5
            // and 15 options, but not the 35 one.
            if (GameManager.player.Gold >= 5) {
                PaperTextButton option01Button = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate01"), 2, "fonts/DDCalli_18");
                option01Button.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply01), _event.actor);
                buttons.Add(option01Button);
            }

            if (GameManager.player.Gold >= 15) {
                PaperTextButton option02Button = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate02"), 2, "fonts/DDCalli_18");
                option02Button.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply02), _event.actor);
                buttons.Add(option02Button);
            }

            if (GameManager.player.Gold >= 35) {
                PaperTextButton option03Button = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate03"), 2, "fonts/DDCalli_18");
                option03Button.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply03), _event.actor);
                buttons.Add(option03Button);
            }

            // The bubble is shown by queuing a registration event rather than directly.
            SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, buttons, portrait, ImageAlign.left, objectPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
        }
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply01 _event) {
        // Set first so the opening handler above shows nothing after any donation.
        triggered = true;
        // The effect instance is added to the player's effects at once, while the 5 gold is taken
        // through a queued event.
        GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, 1));
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 5));
        List<ButtonBase> buttons = new List<ButtonBase>();

        string speechText = string.Empty;
        speechText = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply01");

        SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
        Vector2 objectPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        // This overload takes no buttons, so the reply bubble offers no further choices.
        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, portrait, ImageAlign.left, objectPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply02 _event) {
        triggered = true;
        // Here the effect is added by its type rather than as a constructed instance.
        GameManager.player.Effects.AddEffect(typeof(LearningEffect));
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 15));
        List<ButtonBase> buttons = new List<ButtonBase>();

        string speechText = string.Empty;
        speechText = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply02");

        SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
        Vector2 objectPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, portrait, ImageAlign.left, objectPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply03 _event) {
        triggered = true;
        // Grants 50 experience through a queued event with a null second argument, then queues the
        // 35 gold spend.
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 50));
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 35));
        List<ButtonBase> buttons = new List<ButtonBase>();

        string speechText = string.Empty;
        
        speechText = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply03");

        SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
        Vector2 objectPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, portrait, ImageAlign.left, objectPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }
}
