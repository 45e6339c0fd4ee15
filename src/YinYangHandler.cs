/*
 * Runs the Yin and Yang fight on one grid, acting on enemy deaths and attacks only while that grid
 * is current. Each attack counts up, and from the second attack after the last death any twin
 * missing from the grid is respawned at its corner, Yin at (1,9) and Yang at (9,1), both at level
 * 7, which also clears allDead. Each death resets the count. If neither twin remains and no
 * respawn was flagged since the last attack, the death drops the Yin and Yang swords on those same
 * corners.
 */
using UnityEngine;

public class YinYangHandler : GameEventHandler {

    /// <summary>
    /// Events are acted on only while this grid is GameManager's current grid.
    /// </summary>
    GridLevel grid;
    /// <summary>
    /// Counts attacks since the last enemy death here. It starts at 0 and the death handler sets it
    /// back to 0.
    /// </summary>
    int        hitCounter;
    /// <summary>
    /// False from the moment an attack queues a respawn until the next attack. A death while it is
    /// false drops no swords, even if the scan finds neither twin.
    /// </summary>
    bool       allDead = true;

    public YinYangHandler(GridLevel _grid) : base(5) {

        grid = _grid;

        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(AttackEvent));

    }

    // in response to an EnemyDeathEvent...
    public virtual void ProcessGameEvent(EnemyDeathEvent _event) {

        // if this is our grid...
        if (GameManager.gridManager.CurrentGrid == grid) {

            // check for Yin/Yang sprites
            bool foundEnemy = false;
            // Resetting on every death means a respawn needs two more attacks: the first makes
            // this 1, and the second makes it 2 and passes the > 1 test.
            hitCounter = 0;
            for (int i = 0; i < grid.xBlocks; i++) {
                for (int j = 0; j < grid.yBlocks; j++) {
                    if (grid.IsEnemy(i, j)) {
                        if (grid.GetEnemy(i, j).GetType() == typeof(Yin) || grid.GetEnemy(i, j).GetType() == typeof(Yang)) {
                            foundEnemy = true;
                            break;
                        }
                    }
                }
                // The inner break only leaves the column loop, so this check stops the row loop
                // too.
                if (foundEnemy) break;
            }

            // if enemies not found and not resurrected...
            if (!foundEnemy && allDead) {

                // spawn swords
                EventManager.AddEvent(new ItemSpawnEvent(grid, new GridPos(1, 9), new YinSwordItem()));
                EventManager.AddEvent(new ItemSpawnEvent(grid, new GridPos(9, 1), new YangSwordItem()));
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(1, 9), 0.01F));
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(9, 1), 0.01F));
                EventManager.AddEvent(new AudioDebuffEvent(0.01F));
            }
        }
    }

        public virtual void ProcessGameEvent(AttackEvent _event) {
        // if this is our grid...
        if (GameManager.gridManager.CurrentGrid == grid) {
            // Set back to true on every attack here, and only a respawn queued below makes it
            // false again.
            allDead = true;
            hitCounter++;
            // Skips the first attack after a death, or after construction, since the counter also
            // starts at 0.
            if (hitCounter > 1) {
                Yin yin = null;
                Yang yang = null;
                // Full scan with no early exit, because both twins have to be looked for.
                for (int i = 0; i < grid.xBlocks; i++) {
                    for (int j = 0; j < grid.yBlocks; j++) {
                        if (grid.IsEnemy(i, j)) {
                            if (grid.GetEnemy(i, j).GetType() == typeof(Yin)) {
                                yin = grid.GetEnemy(i, j) as Yin;
                            }
                            if (grid.GetEnemy(i, j).GetType() == typeof(Yang)) {
                                yang = grid.GetEnemy(i, j) as Yang;
                            }
                        }
                    }
                }
                // The wall at (1,9) is removed before Yin is spawned there at level 7, and allDead
                // is cleared so a death before the next attack drops no swords.
                if (yin == null) {
                    EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(1, 9)));
                    EventManager.AddEvent(new EnemySpawnEvent(typeof(Yin), 7, grid, new GridPos(1, 9)));
                    EventManager.AddEvent(new AnimLevelUpEvent(1, 9, 0.01F));
                    allDead = false;
                }
                // Same steps for Yang at the opposite corner (9,1).
                if (yang == null) {
                    EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(9, 1)));
                    EventManager.AddEvent(new EnemySpawnEvent(typeof(Yang), 7, grid, new GridPos(9, 1)));
                    EventManager.AddEvent(new AnimLevelUpEvent(9, 1, 0.01F));
                    allDead = false;
                }
            }
        }
    }
}
