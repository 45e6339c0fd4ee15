/*
 * Each conversion bonus gives the player a new mana potion. If the inventory has room it is added
 * through an event at the end of the queue; otherwise it spawns on the ground at the player's
 * cell.
 */
using UnityEngine;

public class RaceGnomeHandler : GameEventHandler
{
	public RaceGnomeHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}// end constructor
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		ManaPotionItem item = new ManaPotionItem();
		if(_event.player.Inventory.CanAddItem(item))
		{
			EventManager.AddEventAtEndOfQueue(new InventoryAddItemEvent(_event.player, item));
		}
		else
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.player.GridPosX, _event.player.GridPosY), item));
		}// end if-else
	}//end ProcessGameEvent()
	
}//end class
