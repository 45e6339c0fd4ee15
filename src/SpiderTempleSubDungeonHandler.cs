/*
 * An idol event opens a speech bubble at the idol's cell with No and Yes buttons, and only Yes
 * queues the accept event. Accepting sets the flag, reveals every cell of the current grid and
 * queues an audio debuff event; after that, idol events return at once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The spider idol at the temple's heart offers to show its treasures; accepting reveals the whole
/// temple, once.
/// </summary>
public class SpiderTempleSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Set once by the accept handler and never cleared, so the offer and the reveal happen once
    /// per handler instance.
    /// </summary>
    private bool accepted;

    public SpiderTempleSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(SpiderTempleEvent));
        typeList.Add(typeof(SpiderTempleAcceptEvent));
    }

    public virtual void ProcessGameEvent(SpiderTempleEvent _event)
    {
        if (accepted)
        {
            return;
        }
        List<ButtonBase> buttons = new List<ButtonBase>();
        // The No button gets no event of its own.
        PaperTextButton reject = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
        buttons.Add(reject);
        PaperTextButton accept = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
        accept.AddEvent(MouseEventType.mouseRelease, typeof(SpiderTempleAcceptEvent), new object[0]);
        buttons.Add(accept);

        // The bubble is placed at the cell of the item carried by the event.
        Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.item.gridX, _event.item.gridY);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Idol"), buttons, null, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
    }

    public virtual void ProcessGameEvent(SpiderTempleAcceptEvent _event)
    {
        accepted = true;
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                grid.RevealGrid(x, y);
            }
        }
        EventManager.AddEvent(new AudioDebuffEvent(0.01F));
    }
}
