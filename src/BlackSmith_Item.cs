/// <summary>
/// Shop slot wrapping one item. Name, tooltip, sprite and hue come from that item. Cost returns an
/// explicit cost when it is above -1, otherwise the item's value, or 0 with no item; with the cost
/// unset and a value of 30, it gives 30. InventoryGeneration builds a fresh instance of the item's
/// type, copies its value and queues adding it to the player's inventory.
/// </summary>
public class BlackSmith_Item : OccupiedSlot
{
	public BlackSmith_Item()
	{
		this.listText = string.Empty;
		this.cost = -1;
	}
	public override string ListText
	{
		get
		{
			return this.item.Name;
		}
	}
	public override string ToolTip
	{
		get
		{
			if (this.item != null)
			{
				return this.item.Description;
			}
			return string.Empty;
		}
	}
	public override int Cost
	{
		get
		{
			if (this.cost > -1)
			{
				return this.cost;
			}
			if (this.item != null)
			{
				return this.item.Value;
			}
			return 0;
		}
		set
		{
			this.cost = value;
		}
	}
	public override int GetSpriteNumber()
	{
		return this.item.SpriteNumber;
	}
	public override float GetHueShift()
	{
		return this.item.HueShift;
	}
	public override void InventoryGeneration()
	{
		InventoryItem inventoryItem = (InventoryItem)InstanceBuilder.Build(this.item.GetType());
		inventoryItem.Value = this.item.Value;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
	}
}
