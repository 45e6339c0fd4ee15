/*
 * Handles PickupSwapGenEvent by removing each listed pickup type from the dungeon builder and then
 * adding each new one.
 */
using System;

public class EnchantmentHandler : GameEventHandler
{
	public EnchantmentHandler()
		: base(1)
	{
		typeList.Add(typeof(PickupSwapGenEvent));
	}

	public virtual void ProcessGameEvent(PickupSwapGenEvent _event)
	{
		DungeonBuilderBase dungeonBuilderBase = _event.parentBuilder;
		foreach (Type removePickup in _event.removePickups)
		{
			dungeonBuilderBase.RemoveItemEvent(removePickup);
		}
		foreach (Type addPickup in _event.addPickups)
		{
			object[] _args;
			// Gold spawns get a Chooser over 1, 2 and 3 with repeats allowed; other pickups get no
			// arguments, and every pickup is added at a default GridPos.
			if (addPickup == typeof(GoldSpawnEvent))
			{
				Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
				_args = new object[1] { chooser };
			}
			else
			{
				_args = new object[0];
			}
			dungeonBuilderBase.AddItemEvent(addPickup, _args, new GridPos());
		}
	}
}
