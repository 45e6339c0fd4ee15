/*
 * Turns swap results into moves and applies moves to the player and grid. A successful swap queues
 * a move into the target's cell and puts the target in the player's old cell. A failed swap queues
 * a move to the given position. The move handler checks bounds, moves the player and queues a
 * pickup. It then reveals the hidden cells in the 3x3 block around the destination and animates
 * black edge cells outside the grid.
 */
using UnityEngine;

public class MovementHandler : GameEventHandler
{
	PlayerObject player;
	public MovementHandler(PlayerObject _player) : base()
	{
		player = _player;
		typeList.Add (typeof(MoveEvent));
		typeList.Add (typeof(PlayerSwapSuccessEvent));
		typeList.Add (typeof(PlayerSwapFailEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerSwapSuccessEvent _event)
	{
		// The player's cell is read first because the target is moved into it.
		int fromx, fromy;
		fromx = _event.player.GridPosX;
		fromy = _event.player.GridPosY;

		// MoveEvent records the player's current cell as its source when it is built, so the
		// source is the cell before the swap.
		EventManager.AddEvent(new MoveEvent(_event.target.GridPosX, _event.target.GridPosY));
		_event.target.MoveTo(fromx, fromy);

		// Checked first so that repeated swaps do not stack the effect.
		if ( !_event.target.Effects.CheckEffect (typeof(SlowedEffect)) )
		{
			_event.target.Effects.AddEffect(typeof(SlowedEffect));
		}
		
	}
	
	public virtual void ProcessGameEvent (PlayerSwapFailEvent _event)
	{
		EventManager.AddEvent(new MoveEvent(_event.pos.x, _event.pos.y));
	}
	public virtual void ProcessGameEvent (MoveEvent _event)
	{
		// A null grid is logged and the move is dropped; the code below then uses CurrentGrid
		// without a check.
		if (GameManager.gridManager.CurrentGrid != null)
		{
			if (!GameManager.gridManager.CurrentGrid.InBounds(_event.xGridPos, _event.yGridPos))
			{
				string errorMsg = "MoveEvent Grid position out of bounds: " + _event.xGridPos.ToString() + ", " + _event.yGridPos.ToString();
				errorMsg += "| Grid size = " + GameManager.gridManager.CurrentGrid.xBlocks.ToString() + ", " + GameManager.gridManager.CurrentGrid.yBlocks.ToString();
				errorMsg += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName;
				
				EventManager.AddEvent(new SaveStatEvent("Warning", errorMsg));
				return;
			}

		}
		else
		{
			string errorMsg = "MoveEvent CurrentGrid is null ";
			errorMsg += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName;

			EventManager.AddEvent(new SaveStatEvent("Warning", errorMsg));
			return;
		}
		// A move to the cell the player already occupies does nothing more.
		if (_event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos)
		{
			GameManager.interfaceManager.pathManager.CreateFootPrints();
			GameManager.player.moveToGridPos( _event.xGridPos, _event.yGridPos );
			
			if ( GameManager.gridManager.CurrentGrid.HasPickups(_event.xGridPos, _event.yGridPos) )
			{
				// A pickup is queued only if no PlayerDeathEvent is waiting to be processed, or
				// the player has death protection.
				if (EventManager.GetUnProcessessedEventsByType(typeof(PlayerDeathEvent)).Count == 0 || GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
					{
					EventManager.AddEvent( new PickupEvent(_event.xGridPos, _event.yGridPos) );
				}
			}
			
			// Covers the destination and its eight neighbours. Example: a move to (0,5) sends the
			// cells with x = -1 to the out-of-bounds branch.
			for (int x = _event.xGridPos - 1; x <= _event.xGridPos + 1; x ++)
			{
				for (int y = _event.yGridPos - 1; y <= _event.yGridPos + 1; y ++)
				{
					GridPos checkPos = new GridPos(x, y);
					if ( GameManager.gridManager.CurrentGrid.InBounds(checkPos) )
					{
						if ( !GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
						{
							EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, x, y));
						}
					}
					else
					{
						GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
						bool validCell = true;

						// An out-of-bounds cell gets a black edge sprite unless it lies outside
						// 0..19 on an axis where the grid spans 20 or more blocks. Example: on a
						// 12-wide grid, x = 12 is still drawn; on a 20-tall grid, y = -1 is
						// skipped.
						if (currentGrid.yBlocks >= 20)
						{	//if dungeon fills the standard 20x20 grid
							if (y<0 || y>=20 )
							{
								validCell = false;
							}
						}

						if (currentGrid.xBlocks >= 20)
						{	//if dungeon fills the standard 20x20 grid
							if (x<0 || x>=20 )
							{
								validCell = false;
							}
						}
						
						if (validCell) //only render cells if within standard game grid
						{
							SpriteBase cellSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false, true);
							cellSprite.SetColor(Color.black);
							EventManager.AddEvent(new AnimRevealEdgeEvent(currentGrid, checkPos, cellSprite, 0f));
						}
					}
				}
			}
		}

	}
}
