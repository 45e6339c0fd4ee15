/*
 * Marks hidden enemies whose level does not exceed the player's. A newly spawned or blinking enemy
 * gets an indicator if its cell is unrevealed and it qualifies. On level-up, every grid in the
 * stack is scanned for unrevealed enemies that now match the player's level.
 */
using UnityEngine;

public class ClassFighterHandler : GameEventHandler
{
    public ClassFighterHandler() : base(15)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
    }

    //---------------------------------------------------------------------------

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY) 
            && _event.level <= GameManager.player.Level)
        {
            // The indicator object is not kept; constructing it is the only action taken here.
            GenericEnemyIndicator newIndicator =
                new GenericEnemyIndicator(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        foreach (GridLevel _level in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < _level.xBlocks; x++)
            {
                for (int y = 0; y < _level.yBlocks; y++)
                {
                    EnemyBase _enemy = _level.GetEnemy(x, y);
                    // Only an exact level match is tested. An enemy above the player's level at
                    // spawn is therefore picked up at the level-up that brings the player to its
                    // level.
                    if (_enemy != null && _enemy.Level == GameManager.player.Level
                        && !_level.IsRevealed(x, y))
                    {
                        GenericEnemyIndicator newIndicator =
                            new GenericEnemyIndicator(_level, x, y);
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if (_event.enemy.Level <= GameManager.player.Level)
        {
            // The indicator is placed on the current grid, not on a level carried by the event.
            GridLevel _level = GameManager.gridManager.CurrentGrid;
            if (!_level.IsRevealed(_event.gridPos.x, _event.gridPos.y))
            {
                GenericEnemyIndicator newIndicator =
                    new GenericEnemyIndicator(_level, _event.gridPos.x, _event.gridPos.y);
            }
        }
    }
}
