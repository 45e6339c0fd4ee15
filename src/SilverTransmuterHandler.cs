using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Event handler for the silver transmuter dungeon.
/// </summary>
public class SilverTransmuterHandler : GameEventHandler
{

    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SilverTransmuterHandler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(TransmuterSilverSpeakEvent));
        typeList.Add(typeof(PlayerConvertBonusEvent));
    }

    /// <summary>
    /// Single-value illusion conversion.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        // Always scans the root dungeon, whichever grid is current.
        GridLevel dun = GameManager.gridManager.RootDungeon.MyGrid;
        for (int x = 0; x < dun.xBlocks; x++)
        {
            for (int y = 0; y < dun.yBlocks; y++)
            {
                EnemyBase victim = dun.GetEnemy(x, y);

                if (victim == null) { continue; }

                // Enemies above the player's level are skipped.
                if (victim.Level > GameManager.player.Level) { continue; }

                if (!victim.Effects.CheckEffect(typeof(PacifistEffect)))
                {
                    continue;
                }

                // Remove the allegiance if we have it.
                if (victim.Effects.CheckEffect(typeof(PacifistEffect)))
                {
                    victim.Effects.RemoveEffect(typeof(PacifistEffect));
                }


                // A random delay of 0.01 to 0.5 seconds staggers the kill animations.
                EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(x, y), Random.Range(0.01f, 0.5f)));
            }
        }

    }

    /// <summary>
    /// Processor for a creature's spawning.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // The enemy has to be on the grid already; if GetEnemy returns null, the next line throws.
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);

        // The pacifist effect carries a speak event for this enemy, which reaches this handler.
        enemy.Effects.AddEffectInstance(typeof(PacifistEffect),
            new PacifistEffect(enemy.Effects, new TransmuterSilverSpeakEvent(enemy)));
    }

    /// <summary>
    /// Handler for talking.
    /// </summary>
    /// <param name="_event">Event that triggered this.</param>
    public virtual void ProcessGameEvent(TransmuterSilverSpeakEvent _event)
    {
        string message = TextManager.getTextManager().GetText("DungeonSign_SilverTransmuter_FalseStrike");

        // The +0.5 centres the bubble on the tile, and the grid offset converts grid coordinates
        // to world space.
        Vector2 wpos = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        SpeechBubblePanel.CreateNew(message, _event.actor.GetPortrait(2f, 2f),
            ImageAlign.left, wpos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

}
