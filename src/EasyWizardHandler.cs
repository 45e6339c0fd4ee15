/*
 * Reveals the wizard boss once no enemy below level 10 remains in the y 11–19 band of the root
 * dungeon's grid. The spawn handler captures the boss when it appears. Deaths and quiet removals
 * in that band each run CheckBoss, and bossRevealed latches after the first pass so only one
 * reveal is ever queued.
 */
using UnityEngine;

public class EasyWizardHandler : GameEventHandler
{
    /// <summary>
    /// Set on the first passing check; later events return early even if the reveal event was
    /// skipped because the tile was already visible.
    /// </summary>
    bool bossRevealed;
    /// <summary>
    /// CheckBoss reads this position, so the boss's spawn event must arrive before the band is
    /// cleared.
    /// </summary>
    EnemyBase boss;
    public EasyWizardHandler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
    }

    public void CheckBoss()
    {
        // Events from any grid other than the root dungeon's are ignored.
        if (GameManager.gridManager.CurrentGrid != GameManager.gridManager.RootDungeon.MyGrid)
            return;
        if (bossRevealed == true)
            return;
        bool unclearedlevels = false;
        // Scans x 0–19, y 11–19; one level-9 enemy at (3,12) keeps the boss hidden.
        for (int i = 0; i < 20; i++)
        {
            for (int j = 11; j < 20; j++)
            {
                if (GameManager.gridManager.CurrentGrid.IsEnemy(i, j) == true && GameManager.gridManager.CurrentGrid.GetEnemy(i, j).Level < 10)
                    unclearedlevels = true;
            }
        }
        if (unclearedlevels == false)
        {
            bossRevealed = true;
            if (GameManager.gridManager.CurrentGrid.IsRevealed(boss.GridPosX, boss.GridPosY) == false)
                EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, boss.GridPosX, boss.GridPosY));
        }
    }

    #region ProcessGameEvent methods

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // The boss is fetched from the current grid, so it must spawn there.
        if (_event.enemyType == typeof(EasyWizardBoss))
            boss = GameManager.gridManager.CurrentGrid.GetEnemy(_event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Only enemies above y 10, the band CheckBoss scans, can change its result.
        if (_event.enemy.GridPosY > 10)
            CheckBoss();
    }

    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        if (_event.enemy.GridPosY > 10)
            CheckBoss();
    }
    #endregion ProcessGameEvent methods
}
