/*
 * An inventory item with two actions. When it is added to the inventory, it scans the current grid
 * and breaks up its walls. When it is used, it makes every enemy on the grid cowardly and slowed,
 * then queues its own removal from the owner. Both methods read
 * GameManager.gridManager.CurrentGrid at the moment they run.
 */
using UnityEngine;

public class TitanGuitarItem : InventoryItem {
	
	public TitanGuitarItem() : base( 11, 11, TextManager.getTextManager().GetText( "InvItemName_TitanGuitar" ), "textures/Bang", InventoryItemType.Use | InventoryItemType.Lockerable )
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_TitanGuitar" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TitanGuitar" );
		
		SetAllSpriteNumbers( 19471 );
		hueShift = 0.5f;
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}
	public override void AddedToInventory( PlayerObject _player )
	{
		GridLevel grid  = GameManager.gridManager.CurrentGrid;
		
		int destoryWallCounter = 0;
		for( int x = 0;x < grid.xBlocks;x++ )
		{
			for( int y = 0;y < grid.yBlocks;y++ )
			{
				if( grid.IsWall( x, y ) )
				{
					// The counter cycles through walls in scan order, x outer and y inner. Counts
					// 0, 1 and 2 queue a removal event and step up; at 3, the fourth wall loses
					// Destructible, gains Flyable and resets the counter. So walls 1-3 and 5-7 are
					// queued for removal, wall 4 is altered, and so on.
					if( destoryWallCounter < 3 )
					{
						destoryWallCounter++;
						// WallRemoveNoPietyEvent is used in place of WallRemoveEvent whenever a
						// BinlorHandler is registered.
						if( EventManager.GetHandlerByType( typeof( BinlorHandler ) ) != null )
						{
							EventManager.AddEvent( new WallRemoveNoPietyEvent( grid, new GridPos( x, y ) ) );
						}
						else
						{
							EventManager.AddEvent( new WallRemoveEvent( grid, new GridPos( x, y ) ) );
						}
					}
					else
					{
						destoryWallCounter = 0;
						grid.SetGridFlags( new GridPos( x, y ), grid.terrain[x, y].Flags & ~GridFlags.Destructible );
						grid.SetGridFlags( new GridPos( x, y ), grid.terrain[x, y].Flags | GridFlags.Flyable );
						// Every cell of the 3x3 block around the altered wall, the wall included,
						// gets Dirty if it lies inside the grid. For a wall at (0,0), the bounds
						// check keeps only (0,0), (0,1), (1,0) and (1,1).
						for( int nurbX = x - 1;nurbX < x + 2;nurbX++ )
						{
							for( int nurbY = y - 1;nurbY < y + 2;nurbY++ )
							{
								if( nurbX >= 0 && nurbX < grid.xBlocks && nurbY >= 0 && nurbY < grid.yBlocks )
								{
									grid.SetGridFlags( new GridPos( nurbX, nurbY ), grid.terrain[nurbX, nurbY].Flags | GridFlags.Dirty );
								}
							}
						}
					}
				}
			}
		}
		
		base.AddedToInventory( _player );
	}

	public override void UseItem()
	{
		GridLevel grid  = GameManager.gridManager.CurrentGrid;
		
		for( int x = 0;x < grid.xBlocks;x++ )
		{
			for( int y = 0;y < grid.yBlocks;y++ )
			{
				if( grid.IsEnemy( x, y ) )
				{
					EnemyBase enemy = grid.GetEnemy( x, y );
					// An existing SlowedEffect is removed before CowardlyEffect and a new
					// SlowedEffect are added.
					if( enemy.Effects.CheckEffect( typeof( SlowedEffect ) ) == true )
					{
						enemy.Effects.RemoveEffect( typeof( SlowedEffect ) );
					}
					enemy.Effects.AddEffect( typeof( CowardlyEffect ) );
					enemy.Effects.AddEffect( typeof( SlowedEffect ) );
					EventManager.AddEvent( new AnimLevelUpEvent( x, y, 0.01f ) );
				}
			}
		}
		
		// Removal from owner is queued as an event before base.UseItem runs.
		EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		base.UseItem();
	}
}
