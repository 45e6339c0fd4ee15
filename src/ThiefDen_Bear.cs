/// <summary>
/// A slot selling a TeddyBearItem for 15, shown by the item's name and description. On pickup it
/// makes a fresh TeddyBearItem and queues an event adding it to the player's inventory.
/// </summary>
public class ThiefDen_Bear : OccupiedSlot
{
	public ThiefDen_Bear():base()
	{
		item = new TeddyBearItem();
		listText = item.Name;
		cost = 15;
	}
	
	public override string ToolTip
	{
		get
		{
			if (item != null)
			{
				return item.Description;
			}
			else
			{
				return string.Empty;
			}
		}
	}
	
	public override int GetSpriteNumber ()
	{
		return item.SpriteNumber;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		item = new TeddyBearItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
}
