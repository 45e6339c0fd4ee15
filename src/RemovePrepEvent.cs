/*
 * An event that carries the building slot whose prep is removed, with storeEvent cleared.
 */
using System;

[Serializable]
public class RemovePrepEvent : GameEvent
{
	public BuildingSlot slot;

	public RemovePrepEvent(BuildingSlot _slot)
	{
		slot = _slot;
		storeEvent = false;
	}
}
