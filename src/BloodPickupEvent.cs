/*
 * Carries the blood pickup the player reached; BloodPickupHandler kills it and removes it from the
 * grid when it is drunk.
 */
using UnityEngine;
		
public class BloodPickupEvent : GameEvent
{
	public BloodPickup item;
	 
	public BloodPickupEvent(BloodPickup _item) 
	{
		item = _item;
	}	
}
