/// <summary>
/// A scouting preparation that, after pickups are placed, checks every cell in a 5 by 5 square
/// around each shop spawn. It raises a PartiallyRevealEvent for each in-bounds cell where
/// CheckDistance from the shop is at most 1. The shop match uses the exact type.
/// </summary>
public class Bazaar_ScoutShop : Church_ScoutBase
{	
	public Bazaar_ScoutShop()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_ScoutShop");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_ScoutShop");
		cost = 10;
	}
	
	public override int GetSpriteNumber()
	{
		return 3078;
	}
	
	public override void PostPlacementEffect(DungeonBuilderBase _builder)
	{
		foreach(SpawnPickupEventBase _spawn in _builder.ItemList)
		{
			if(_spawn.GetType() == typeof(ShopSpawnEvent))
			{
				for(int x = (_spawn.gridX - 2); x <= (_spawn.gridX + 2); x++)
				{
					for(int y = (_spawn.gridY - 2); y <= (_spawn.gridY + 2); y++)
					{
						if(_builder.MyGrid.InBounds(new GridPos(x, y))
							&& CheckDistance(_spawn.gridX, _spawn.gridY, x, y) <= 1)
						{							
							EventManager.AddEvent( new PartiallyRevealEvent(_builder.MyGrid, x, y) );
						}
					}					
				}
			}
		}
	}
}
