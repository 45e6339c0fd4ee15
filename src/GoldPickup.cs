/*
 * Builds a gold pile pickup whose amount picks its sprite and whose pickup raises a
 * GoldPickupEvent. GoldPickupHandler creates one for each GoldSpawnEvent.
 */
using System;
using UnityEngine;

public class GoldPickup : PickupBase
{

		public int amount;
		public GoldPickup(int _amount)
		{

				this.amount = _amount;
				this.spriteName = "textures/Gold";
				// 3<<10 is 3072, so amounts under 5 give spriteNumber 3072 or 3073, and 5 or more
				// give 3074 or 3075.
				if (this.amount < 5)
				{
						this.spriteNumber = 3<<10 | UnityEngine.Random.Range(0, 2);
				}
				else
				{
						this.spriteNumber = 3<<10 | UnityEngine.Random.Range(2, 4);
				}
				this.pickupEventType = typeof(GoldPickupEvent);
				this.depthPriority = 10;
				this.Setup();
		}

		public override string ToString()
		{
				return "pile of " + this.amount + " gold";
		}

}
