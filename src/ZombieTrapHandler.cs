using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// An ambush room: picking up the gold on the pedestal summons zombies down a column, and the spawn
/// cells are partly concealed.
/// </summary>
public class ZombieTrapHandler : GameEventHandler {

    GridLevel grid;
    List<GridPos> spawnPositions;
    // Constructor for the Zombie Trap Event Handler
    public ZombieTrapHandler(GridLevel _grid, List<GridPos> _spawnPositions) : base(5) {
        grid = _grid;
        spawnPositions = _spawnPositions;

        typeList.Add(typeof(GoldPickupEvent));
        typeList.Add(typeof(EnemySpawnEvent));
    }
    //We hook into the event that is triggered when the player picks up the gold from the pedestal.
    //When this event is activated, we check to see if it's the one that relates to the pedestal, and if so, we spawn the zombies at the spawn positions.
    public virtual void ProcessGameEvent(GoldPickupEvent _event) {
        // Only gold picked up while the player stands at (7,11) counts, which is where
        // ZombieTrapSetPiece puts the gold. The speech bubble reads spawnPositions[0], so the list
        // must not be empty.
        if (GameManager.gridManager.CurrentGrid == grid && GameManager.player.GridPosX == 7 && GameManager.player.GridPosY == 11) {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_ZombieTrap_Groan"), null, ImageAlign.left,
                    SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, spawnPositions[0].x, spawnPositions[0].y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            foreach (GridPos spawnPosition in spawnPositions)
            {
                // Zombies spawn at the player's current level. The handler stays registered, so
                // any later gold pickup at (7,11) would spawn them again.
                EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), GameManager.player.Level, grid, spawnPosition));
                EventManager.AddEvent(new AnimConcealEvent(spawnPosition, 0.01f));
            }
        }
    }

    /// <summary>
    /// This reacts to every enemy spawned on this grid, not only zombies. The bounds check skips
    /// spawn coordinates that fall outside the grid.
    /// </summary>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.parentLevel == grid && _event.gridX >= 0 && _event.gridX < grid.xBlocks && _event.gridY >= 0 && _event.gridY < grid.yBlocks) {
            grid.PartiallyConcealGrid(_event.gridX, _event.gridY);
        }
    }
}
