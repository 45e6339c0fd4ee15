/*
 * Event for one grid cell that copies the current grid's pickup list for that cell when it is
 * constructed.
 */
using System.Collections.Generic;

public class PickupEvent : GameEvent
{
	public int xGridPos;

	public int yGridPos;

	public List<PickupBase> items;

	public PickupEvent(int _xGridPos, int _yGridPos)
	{
		xGridPos = _xGridPos;
		yGridPos = _yGridPos;
		items = GameManager.gridManager.CurrentGrid.GetPickupList(xGridPos, yGridPos);
	}
}
