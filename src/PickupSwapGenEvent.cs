/*
 * Dungeon-generation event that carries a builder, the spawn event types to add and the types to
 * remove.
 */
using System;
using System.Collections.Generic;

public class PickupSwapGenEvent : GameEvent
{
	public DungeonBuilderBase parentBuilder;

	public List<Type> addPickups;

	public List<Type> removePickups;

	public PickupSwapGenEvent(DungeonBuilderBase _parentBuilder, List<Type> _addPickups, List<Type> _removePickups)
	{
		parentBuilder = _parentBuilder;
		addPickups = _addPickups;
		removePickups = _removePickups;
	}
}
