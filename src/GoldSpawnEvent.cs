/*
 * Queues a gold pile of the given amount at a cell, and GoldPickupHandler picks a random clear
 * cell when gridX is -1.
 */
using UnityEngine;

public class GoldSpawnEvent : SpawnPickupEventBase
{

	public int amount;
		public GoldSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _amount) : base (_parentLevel, _gridPos)
		{

				this.amount = _amount;
		}
}
