/*
 * Records a target grid cell plus the player's grid cell at the moment the event is built.
 */
using UnityEngine;

public class MoveEvent : GameEvent
{
	public int xGridPos;
	public int yGridPos;
	public int sourceXGridPos;
	public int sourceYGridPos;
	public MoveEvent(int _xGridPos, int _yGridPos)
	{
		xGridPos = _xGridPos;
		yGridPos = _yGridPos;
		sourceXGridPos = GameManager.player.GridPosX;
		sourceYGridPos = GameManager.player.GridPosY;
	}
}
