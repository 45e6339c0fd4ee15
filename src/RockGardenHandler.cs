/*
 * Reacts to spawns and level-ups in the rock garden. When a boss spawns, walls around it are
 * opened. While the player is below level 10, each level-up digs two Golems out of random wall
 * cells of the main grid. All effects are queued as new events rather than applied directly.
 */
using System.Collections.Generic;

public class RockGardenHandler : GameEventHandler 
{
	private GridLevel mainGrid;
	
	/// <summary>
	/// Registers for only these two event types. The main grid is held for level-up spawns, while
	/// boss spawns use the grid carried by the event.
	/// </summary>
	public RockGardenHandler(GridLevel _mainGrid) : base(10)
	{
		mainGrid = _mainGrid;
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(LevelUpEvent));
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// IsSubclassOf is false for EnemyBoss itself, so only derived boss types clear walls.
		if (_event.enemyType.IsSubclassOf(typeof(EnemyBoss)))
		{
			// The loops cover the 3x3 block centred on the spawn cell. For example, a boss at
			// (5,5) checks x and y from 4 to 6, and cells outside the grid are skipped.
			for (int i = _event.gridX - 1; i < _event.gridX + 2; i++)
			{
				for (int j = _event.gridY - 1; j < _event.gridY + 2; j++)
				{
					if (_event.parentLevel.InBounds(i, j) && _event.parentLevel.IsWall(i, j))
					{
						EventManager.AddEvent(new WallRemoveEvent(_event.parentLevel, new GridPos(i, j)));
					}
				}	
			}
		}
	}
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		if (_event.player.Level < 10)
		{
			// Each level-up below 10 produces two Golems, one for each loop pass.
			for (int i = 0 ; i < 2 ; i++)
			{
				int newEnX, newEnY;
				// All wall cells are collected again on each pass, and one of them is picked at
				// random.
				List<GridPos> openWallSpaces = new List<GridPos>();
				
				for (newEnX = 0 ; newEnX < mainGrid.xBlocks ; newEnX++)
				{
					for (newEnY = 0 ; newEnY < mainGrid.yBlocks ; newEnY++)
					{
						if (mainGrid.IsWall(newEnX, newEnY))
						{ 
							openWallSpaces.Add(new GridPos(newEnX, newEnY));
						}
					}
				}
				
				// The spawn position stays (-1,-1) when the grid has no wall cells.
				newEnX = -1;
				newEnY = -1;
				if (openWallSpaces.Count > 0)
				{
					int index = UnityEngine.Random.Range(0, openWallSpaces.Count);
					newEnX = openWallSpaces[index].x;
					newEnY = openWallSpaces[index].y;
					if (mainGrid.IsWall(newEnX, newEnY))
					{
						EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(newEnX, newEnY)));
					}
				}
				
				// The Golem is spawned at the player's current level, even when no wall was found.
				EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), _event.player.Level, mainGrid, new GridPos(newEnX, newEnY)));
				// The cast animation is queued only when the player is viewing the main grid.
				if (GameManager.gridManager.CurrentGrid == mainGrid)
				{
					EventManager.AddEvent(new AnimCastFailEvent(new GridPos(newEnX, newEnY), 0.0f));
				}
			}
		}
	}
}
