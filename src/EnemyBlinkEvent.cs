/*
 * Event asking an enemy to blink to a grid position, remembering the cell it stood on.
 */
using UnityEngine;

public class EnemyBlinkEvent : GameEvent
{
	public EnemyBase enemy;

	public GridPos gridPos;

	public GridPos oldGridPos;

	public bool distantAllowed;

	public EnemyBlinkEvent(EnemyBase _enemy, GridPos _gridPos, bool _distantAllowed)
	{
		enemy = _enemy;
		// The old position is read when the event is built, so it records the enemy's cell at that
		// moment, not when the event is processed.
		oldGridPos = new GridPos(enemy.GridPosX, enemy.GridPosY);
		gridPos = _gridPos;
		distantAllowed = _distantAllowed;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy '" + enemy.Name + "' blinks";
	}
}
