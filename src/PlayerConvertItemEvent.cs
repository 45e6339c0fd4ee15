/*
 * Game event for converting an inventory item. It copies the item's conversion value when built,
 * while ToString reads the item's current value.
 */
using UnityEngine;

public class PlayerConvertItemEvent : GameEvent
{
	public PlayerObject player;
	public InventoryItem item;
	public int conversionAmount;
	
	public PlayerConvertItemEvent(PlayerObject _player, InventoryItem _item) 
	{
		this.player = _player;
		this.item = _item;
		this.conversionAmount = _item.ConversionValue;
	}
	
	public override string ToString()
	{
		return base.ToString() + this.item.Name + " converted for " + this.item.ConversionValue;	
	}
}
