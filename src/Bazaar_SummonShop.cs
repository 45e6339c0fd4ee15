/*
 * A bazaar slot built around a single ShopSummonItem. Its list text, tooltip and sprite all come
 * from that item, and pickup generation adds that same instance to the player's inventory.
 */
using UnityEngine;

public class Bazaar_SummonShop : OccupiedSlot
{	
	public Bazaar_SummonShop()
		: base()
	{
		item = new ShopSummonItem();
		listText = item.Name;
		cost = 5;
	}
	
	public override string ToolTip
	{
		get
		{
			// Falls back to an empty tooltip whenever item is null.
			if(item != null)
			{
				return item.Description;
			}
			else
			{
				return string.Empty;
			}
		}
	}
	
	public override int GetSpriteNumber()
	{
		return item.SpriteNumber;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
}
