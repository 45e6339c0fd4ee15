/*
 * Event carrying the AltarAuraPickup it was created for, stored as given.
 */
using UnityEngine;

public class AltarAuraPickupEvent : GameEvent
{
	public AltarAuraPickup item;
	
	public AltarAuraPickupEvent(AltarAuraPickup _item)
	{
		item = _item;
	}
}
