/*
 * Carries the picked-up GoldPickup to GoldPickupHandler, which reads its amount and grid cell.
 */
using UnityEngine;

public class GoldPickupEvent : GameEvent
{

		public GoldPickup item;
		public GoldPickupEvent(GoldPickup _item)
		{

				this.item = _item;
		}
}
