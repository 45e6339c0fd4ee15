/*
 * Scales an enemy's level indicator to 0.75 while the hovered grid cell is that enemy's cell, and
 * back to 1 on any other hover. It listens only for MouseOverGridEvent.
 */
using UnityEngine;

public class EnemyLevelIndicatorHandler : GameEventHandler
{
    private EnemyBase enemy;

    public EnemyLevelIndicatorHandler(EnemyBase _enemy) : base(1)
    {
        typeList.Add(typeof(MouseOverGridEvent));
        enemy = _enemy;
    }

    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        if (enemy.GridPosX == _event.gridPos.x && enemy.GridPosY == _event.gridPos.y)
        {
            enemy.LevelIndicator.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
        }
        else
        {
            enemy.LevelIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
