using System;
using UnityEngine;

/// <summary>
/// Applies wall and floor changes to grid flags, marks the 3x3 neighbourhood dirty and batches the
/// tileset re-application into one queued TerrainReApplyEvent.
/// </summary>
public class TerrainChangeHandler : GameEventHandler
{
    /// <summary>
    /// If this is false, a terrain application has been queued.  If it's true, then one needs to be queued.
    /// </summary>
    protected bool terrainClean;

	public TerrainChangeHandler() : base(5)
	{
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(WallAddEvent));
        typeList.Add(typeof(FloorRemoveEvent));
        typeList.Add(typeof(FloorAddEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(TerrainReApplyEvent));
        typeList.Add(typeof(OccupyFlagRemovalEvent));

        terrainClean = true;
	}

    #region Public Methods
    #region ProcessLogicEvents

    /// <summary>
    /// Remove a specific wall.
    /// </summary>
    /// <param name="_event"></param>
    ///		wall removal event.
    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        // Out-of-bounds positions are ignored; the other add/remove handlers have no such check.
        if (!_event.grid.InBounds(_event.pos.x, _event.pos.y))
        {
            return;
        }

        GridLevel grid = _event.grid;

        // Opaque is cleared and Passable set in two calls, each reading the flags written by the
        // previous one.
        grid.SetGridFlags(_event.pos, grid.terrain[_event.pos.x, _event.pos.y].Flags &~GridFlags.Opaque);
        grid.SetGridFlags(_event.pos, grid.terrain[_event.pos.x, _event.pos.y].Flags | GridFlags.Passable);

        // -1 drops any petrified-enemy sprite that was on this wall.
        grid.terrain[_event.pos.x, _event.pos.y].PetrifiedSpriteNumber = -1;

        // Need to set all the dirty flags surrounding the breakage.
        for (int x = _event.pos.x-1; x < _event.pos.x+2; x ++)
        {
            for (int y = _event.pos.y-1; y < _event.pos.y+2; y ++)
            {
                if ((x >= 0) && (x < grid.xBlocks) && 
                    (y >= 0) && (y < grid.yBlocks))
                {
                    grid.SetGridFlags(new GridPos(x,y), grid.terrain[x,y].Flags | GridFlags.Dirty);
                }
            }
        }

        // The animation plays only when the change is on the visible grid.
        if (grid == GameManager.gridManager.CurrentGrid)
        {
            EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));
        }

        // Only one re-apply is queued however many tiles change before it runs; its handler sets
        // terrainClean back to true.
        if (terrainClean)
        {
            EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
            terrainClean = false;
        }
    }

    /// <summary>
    /// Add a wall back.
    /// </summary>
    /// <param name="_event"></param>
    ///		wall addition event.
    public virtual void ProcessGameEvent(WallAddEvent _event)
    {
        GridLevel grid = _event.grid;

        // Replaces all flags with Destructible, dropping whatever the tile had before.
        grid.SetGridFlags(_event.pos, GridFlags.Destructible);

        // Need to set all the dirty flags surrounding the broken wall that was added back.
        for (int x = _event.pos.x-1; x < _event.pos.x+2; x ++)
        {
            for (int y = _event.pos.y-1; y < _event.pos.y+2; y ++)
            {
                if ((x >= 0) && (x < grid.xBlocks) && 
                    (y >= 0) && (y < grid.yBlocks))
                {
                    grid.SetGridFlags(new GridPos(x,y), grid.terrain[x,y].Flags | GridFlags.Dirty);
                }
            }
        }
        EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));

        if (terrainClean)
        {
            EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
            terrainClean = false;
        }
    }

    /// <summary>
    /// Remove a specific floor (for pit creation).
    /// </summary>
    /// <param name="_event"></param>
    ///		floor removal event.
    public virtual void ProcessGameEvent(FloorRemoveEvent _event)
    {
        // Always acts on the current grid, not on a grid carried by the event.
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        // Replaces all flags with Flyable, leaving a pit that can be flown over but not walked.
        grid.SetGridFlags(_event.pos, GridFlags.Flyable);

        // Need to set all the dirty flags surrounding the removed floor.
        for (int x = _event.pos.x-1; x < _event.pos.x+2; x ++)
        {
            for (int y = _event.pos.y-1; y < _event.pos.y+2; y ++)
            {
                if ((x >= 0) && (x < grid.xBlocks) &&
                    (y >= 0) && (y < grid.yBlocks))
                {
                    grid.SetGridFlags(new GridPos(x,y), grid.terrain[x,y].Flags | GridFlags.Dirty);
                }
            }
        }

        EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));

        if (terrainClean)
        {
            EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
            terrainClean = false;
        }
    }

    /// <summary>
    /// Add a floor tile back.
    /// </summary>
    /// <param name="_event"></param>
    ///     floor addition event.
    public virtual void ProcessGameEvent(FloorAddEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        // Replaces all flags with Passable.
        grid.SetGridFlags(_event.pos, GridFlags.Passable);

        // Need to set all the dirty flags surrounding the added floor.
        for (int x = _event.pos.x-1; x < _event.pos.x+2; x ++)
        {
            for (int y = _event.pos.y-1; y < _event.pos.y+2; y ++)
            {
                if ((x >= 0) && (x < grid.xBlocks) &&
                    (y >= 0) && (y < grid.yBlocks))
                {
                    grid.SetGridFlags(new GridPos(x,y), grid.terrain[x,y].Flags | GridFlags.Dirty);
                }
            }
        }
        EventManager.AddEvent(new AnimWallDestructionEvent(_event.pos, 0.1f));

        if (terrainClean)
        {
            EventManager.AddEventAtEndOfQueue(new TerrainReApplyEvent(grid));
            terrainClean = false;
        }
    }

    /// <summary>
    /// Place a new wall where an enemy once stood.
    /// </summary>
    /// <param name="_event"></param>
    ///		petrify event.
    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        // Add a wall to the enemy's location
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        GridPos enemyPos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);

        // The low 10 bits (0x3ff) are the enemy index within its sheet; the rest select the sheet.
        int enemyNum = _event.enemy.SpriteNum & 0x3ff;

        int gridTypeNum = _event.enemy.SpriteNum & ~0x3ff;

        // Queued, so the wall flags are set after this handler returns, but the petrified sprite
        // is written right away.
        EventManager.AddEvent(new WallAddEvent(grid, enemyPos));

        // Give the floor a petrified enemy sprite to represent the enemy
        if (gridTypeNum == 5120)
        {
            grid.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8400 | enemyNum;
        }
        else if (gridTypeNum == 8192)
        {
            grid.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8800 | (enemyNum);
        }
        else
        {
            // Sheets other than the two known ones get one of three fallback sprites, 9 to 11,
            // from the 0x8800 sheet.
            grid.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8800 | (UnityEngine.Random.Range(0,3) + 9);
        }
    }

    /// <summary>
    /// Reapplies tiles to any new areas.  For example, if a tile of grass is added to the dirt area, apply a new grass on dirt transition to the dirt.
    /// </summary>
    /// <param name="_event"></param>
    ///		Reapply terrain event.
    public virtual void ProcessGameEvent(TerrainReApplyEvent _event)
    {
        // ReApplyTo returns how many tiles it destroyed; the sound plays only when there is at
        // least one, with the second argument true above 18.
        int destroyed = _event.grid.Tileset.ReApplyTo(_event.grid);

        if (destroyed > 0)
        {
            EventManager.AddEvent(new AudioWallBreakEvent(0, (destroyed > 18)));
        }

        // Reset last, so later terrain changes queue a fresh re-apply.
        terrainClean = true;
    }

    /// <summary>
    /// Removes the occupy flags on all tiles in the grid that hold no enemy, wall or player.
    /// </summary>
    /// <param name="_event">
    ///     occupy flag removal event.</param>
    public virtual void ProcessGameEvent(OccupyFlagRemovalEvent _event)
    {
        for(int i = 0; i < _event.grid.xBlocks; i++)
        {
            for (int j = 0; j < _event.grid.yBlocks; j++)
            {
                if (!_event.grid.IsEnemy(i, j) && !_event.grid.IsWall(i,j) && !_event.grid.IsPlayer(i,j))
                {
                    // Clears Occupied only on tiles that hold no enemy, wall or player and still
                    // carry the flag.
                    if ((_event.grid.GetGridFlags(new GridPos(i, j)) & GridFlags.Occupied) > 0)
                    {
                        _event.grid.SetGridFlags(new GridPos(i, j), _event.grid.GetGridFlags(new GridPos(i, j)) & ~GridFlags.Occupied);

                    }
                }
            }
        }
    }
    #endregion

    #endregion
}

public class TerrainReApplyEvent : GameEvent
{
    public GridLevel grid;

    public TerrainReApplyEvent(GridLevel _grid)
    {
        grid = _grid;
    }

    public override string ToString()
    {
        return base.ToString() + " Tileset re-applied to dungeon.";
    }
}
