/*
 * Each time the manager actor raises a HitBallSubDungeonEvent, a speech bubble appears beside that
 * actor. The first time also spawns the three hitballers on random clear cells, so later events
 * only show the already-started line.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hit ball manager offers a match; accepting brings the three hitballers onto the field, once.
/// </summary>
public class HitBallSubDungeonHandler : GameEventHandler
{
    private bool started;

    public HitBallSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(HitBallSubDungeonEvent));
    }

    public virtual void ProcessGameEvent(HitBallSubDungeonEvent _event)
    {
        // The text key flips once started is set, so the second and later talks use the started
        // line.
        string message = TextManager.getTextManager().GetText(started ? "SubDungeonSign_HitBall_Started" : "SubDungeonSign_HitBall");
        Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(message, _event.actor.GetPortrait(2.0f, 2.0f), ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        if (!started)
        {
            started = true;
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            // Hitballers take the actor's level, not the player's.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller1), _event.actor.Level, grid, grid.GetRandomClearGridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller2), _event.actor.Level, grid, grid.GetRandomClearGridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller3), _event.actor.Level, grid, grid.GetRandomClearGridPos(), null));
        }
    }
}
