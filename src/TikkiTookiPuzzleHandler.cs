/*
 * Replaces each DodgePotionItem added to the player's inventory with a DodgePotion100Item, by
 * queuing a removal and then an addition.
 */
using System;

public class TikkiTookiPuzzleHandler : GameEventHandler
{
	private Type dungeonType;
	private bool triggered;
	private bool pietyMet;
	
	public TikkiTookiPuzzleHandler(Type _dungeonType)
		: base(99)
    {
		typeList.Add(typeof(InventoryAddItemEvent));
		dungeonType = _dungeonType;
		triggered = false;
		pietyMet = false;
    }
	
	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		// The exact type check means the replacement item's own add event does not trigger another
		// swap.
		if (_event.item.GetType() == typeof(DodgePotionItem))
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new DodgePotion100Item()));
		}
	}
}
