using UnityEngine;

/// <summary>
/// Event handler for the silver thief dungeon.
/// </summary>
public class SilverThiefHandler : GameEventHandler
{
    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SilverThiefHandler() : base(5)
    {
        // Only spawn events reach this handler, so the renaming and the enemy indicator both hang
        // off enemy spawns.
        typeList.Add(typeof(EnemySpawnEvent));
    }

    /// <summary>
    /// Processor for a creature's spawning.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(SilverThiefBoss))
        {
            // rename the player when the thief boss spawns
            GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
            // A zero-experience event is queued after the rename, apparently to make the displays
            // that follow experience changes redraw with the new name.
            EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        }

        // Indicators are placed only for level-2 enemies that spawn on tiles the player has not
        // yet revealed.
        if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY) && _event.level == 2)
        {
            GenericEnemyIndicator indicator = new GenericEnemyIndicator(_event.parentLevel, _event.gridX, _event.gridY);
        }       
    }

}
