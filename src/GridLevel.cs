/*
 * Holds one dungeon floor as a two-dimensional array of GridBlock cells indexed [x, y] and answers
 * queries about it: bounds, walls, passability, clearness, reveal state and the sizes of connected
 * regions. CreateNew builds the component on a new GameObject with an empty array, so ResetGrid
 * must run to fill every null cell before queries that index terrain directly. Enemy and pickup
 * placement go through this class, which keeps the Occupied flag and the z order of pickups in
 * step with each cell's contents. Several queries read GameManager.player and
 * GameManager.gridManager, so these must be set. Some of the random searches return (-1, -1) or
 * the input position when no cell qualifies.
 */
using UnityEngine;

using System.Collections.Generic;

public class GridLevel : DDGameObject
{
    /// <summary>
    /// Indexed [x, y] with x in 0..xBlocks-1; cells stay null until ResetGrid fills them.
    /// </summary>
    public GridBlock[,] terrain;

    public int xBlocks;
    public int yBlocks;

    protected bool isMainDungeon;

    /// <summary>
    /// Both toughness values start at 1.0 in CreateNew.
    /// </summary>
    public float enemyHealthToughness;
    public float enemyDamageToughness;
    protected Tileset dungeonTileset;

    public GridLevel() : base()
    {
    }

    public Tileset Tileset
    {
        get { return dungeonTileset; }
        set { dungeonTileset = value; }
    }

    public bool IsMainDungeon
    {
        get { return isMainDungeon; }
        set { isMainDungeon = value; }
    }

    public static GridLevel CreateNew(int _xBlocks, int _yBlocks, bool _isMainDungeon)
    {
        GameObject gO = new GameObject();
        GridLevel level = (GridLevel)gO.AddComponent(typeof(GridLevel));

        //set parameters
        level.name = "GridLevel";

        level.xBlocks = _xBlocks;
        level.yBlocks = _yBlocks;
        level.enemyHealthToughness = 1.0f;
        level.enemyDamageToughness = 1.0f;
        level.isMainDungeon = _isMainDungeon;

        // The array is allocated but empty here; call ResetGrid before any query that indexes
        // terrain.
        level.terrain = new GridBlock[_xBlocks, _yBlocks];

        level.Visible = true;

        return level;
    }

    public bool InBounds(GridPos _pos)
    {
        // A null position counts as out of bounds, so callers can pass positions they have not
        // checked.
        if (_pos == null) return false;

        if (_pos.x >= 0 && _pos.x < xBlocks
            && _pos.y >= 0 && _pos.y < yBlocks)
            return true;
        return false;
    }

    /// <summary>
    /// Same range test as the GridPos overload, without the null check.
    /// </summary>
    internal bool InBounds(int _x, int _y)
    {
        if(_x >= 0 && _x < xBlocks
            && _y >= 0 && _y < yBlocks)
            return true;
        return false;
    }

    public void ResetGrid()
    {
        ResetGrid(GridFlags.Destructible);
    }

    /// <summary>
    /// Existing cells keep their sprites, occupants and reveal level; only their flags are
    /// replaced. Assigning the whole flag set also clears Occupied and Passable, so the default
    /// Destructible reset makes the whole grid wall.
    /// </summary>
    public void ResetGrid(GridFlags _flag)
    {
        for(int x = 0; x < xBlocks; x++)
        {
            for(int y = 0; y < yBlocks; y++)
            {
                if (terrain[x, y] == null)
                    terrain[x, y] = new GridBlock(this, new Vector3(x, y, 0));

                terrain[x, y].Flags = _flag;
            }
        }
    }

    public int CountDirt()
    {
        int result = 0;
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                // This is an exact match, so a passable cell with any other bit set, such as
                // Occupied or Flyable, is not counted.
                if (GetGridFlags(new GridPos(x, y)) == GridFlags.Passable)
                    result++;
            }
        }

        return result;
    }

    public int CountWalls()
    {
        int result = 0;
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if ((GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
                    result++;
            }
        }

        return result;
    }

    public int CountRevealedWalls()
    {
        int result = 0;
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                // Only fully revealed walls (level 2) are counted; scouted walls are not.
                if ((GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0 && IsRevealed(x, y))
                    result++;
            }
        }

        return result;
    }

    /// <summary>
    /// Counts cells where IsClear holds, so the player's cell never counts.
    /// </summary>
    public int CountClearBlocks()
    {
        int result = 0;

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (IsClear(x, y)) result++;
            }
        }

        return result;
    }

    /// <summary>
    /// Labels connected components in one pass using 8-neighbour connectivity. Cells whose flags
    /// share any bit with _flags are scanned row by row, and each takes the smallest label among
    /// its already-visited west, northwest, north and northeast neighbours. result[label] holds the
    /// cell count of that component, so the list holds one size per region.
    /// </summary>
    public List<int> CountContiguousBlocks(GridFlags _flags)
    {
        List<int> result = new List<int>();
        int[,] labels = new int[xBlocks, yBlocks];
        int[] neighborLabel = new int[4];
        int total = 0, curLabel;

        for (int y = 0; y < yBlocks; y++)
        {
            for (int x = 0; x < xBlocks; x++)
            {
                labels[x, y] = -1;
            }
        }

        for (int y = 0; y < yBlocks; y++)
        {
            for (int x = 0; x < xBlocks; x++)
            {
                if ((terrain[x, y].Flags & _flags) > 0)
                {
                    if (y > 0)
                    {
                        //do these if I am not working on the top row already
                        if (x > 0)
                        {
                            //grab northwest neighbor
                            neighborLabel[0] = labels[x - 1, y - 1];
                        }
                        else
                            neighborLabel[0] = -1;

                        neighborLabel[1] = labels[x, y - 1];

                        //if I'm not on the last column
                        if (x < xBlocks - 1)
                        {
                            //grab northeast neighbor
                            neighborLabel[2] = labels[x + 1, y - 1];
                        }
                        else
                            neighborLabel[2] = -1;

                    }
                    else
                    {
                        //do these if I am on the top row
                        neighborLabel[0] = -1;
                        neighborLabel[1] = -1;
                        neighborLabel[2] = -1;
                    }

                    //if I'm not on the left-most column
                    if (x > 0)
                        //grab west neighbor
                        neighborLabel[3] = labels[x - 1, y];
                    else
                        neighborLabel[3] = -1;

                    //find minimum neighbor.. min >= 0 is all I care about here
                    int minNeighbor = 10000;
                    for (int i = 0; i < 4; i++)
                    {
                        if (neighborLabel[i] > -1)
                            minNeighbor = Mathf.Min(minNeighbor, neighborLabel[i]);
                    }

                    // No labelled neighbour means a new component with a count of 1; total tracks
                    // how many labels currently exist.
                    if (minNeighbor >= 10000)
                    {
                        //no proper neighbors
                        labels[x, y] = total;
                        result.Add(1);
                        total++;
                    }
                    else
                    {
                        //found a neighbor, use that one instead
                        labels[x, y] = minNeighbor;
                        result[minNeighbor]++;

                        //combine labeled counts for whatever I used or any nonzero neighbors > my min into the minNeighbor spot
                        for (int i = 0; i < 4; i++)
                        {
                            int neighbor = neighborLabel[i];
                            // A larger neighbour label belongs to the same region, so its count is
                            // folded into minNeighbor and its entry is removed. Every label above
                            // it in rows 0..y then shifts down by one, keeping labels equal to
                            // result indices. E.g. row 0 has cells at x=0 and x=2 (labels 0 and
                            // 1), and a cell at (1,1) sees NW 0 and NE 1; result goes from [1,1]
                            // to [2,1] to [3].
                            if (neighbor > minNeighbor)
                            {
                                result[minNeighbor] += result[neighbor];
                                result.RemoveAt(neighbor);
                                for (int y2 = 0; y2 <= y; y2++)
                                {
                                    for (int x2 = 0; x2 < xBlocks; x2++)
                                    {
                                        if (labels[x2, y2] > neighbor)
                                        {
                                            labels[x2, y2]--;
                                        }
                                        else if (labels[x2, y2] == neighbor)
                                        {
                                            labels[x2, y2] = minNeighbor;
                                        }
                                    }
                                }

                                //back-propagate my neighbors to my neighbors like I did to my previous rows..
                                for (int i2 = 0; i2 < 4; i2++)
                                {
                                    // Renumbering the remaining neighbour labels in the same way
                                    // keeps the merge loop correct. E.g. if NW and NE held the
                                    // same label, the second becomes minNeighbor after the first
                                    // merge and is not merged twice.
                                    if (neighborLabel[i2] > neighbor)
                                    {
                                        neighborLabel[i2]--;
                                    }
                                    else if (neighborLabel[i2] == neighbor)
                                    {
                                        neighborLabel[i2] = minNeighbor;
                                    }
                                }
                                total--;
                            }
                        }
                    }
                }
                else
                {
                    labels[x, y] = -1;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Replaces the whole flag set; there is no bounds check, so _pos must lie inside the grid.
    /// </summary>
    public void SetGridFlags(GridPos _pos, GridFlags _flags)
    {
            terrain[_pos.x, _pos.y].Flags = _flags;
    }

    /// <summary>
    /// Adds Occupied while keeping the other bits.
    /// </summary>
    public void SetOccupied(GridPos _pos)
    {
            terrain[_pos.x, _pos.y].Flags = terrain[_pos.x, _pos.y].Flags | GridFlags.Occupied;
    }

    public GridFlags GetGridFlags(GridPos _pos)
    {
            return terrain[_pos.x, _pos.y].Flags;
    }

    /// <summary>
    /// Positions outside the grid report as wall, so edge checks treat the border as solid.
    /// </summary>
    public bool IsWall(int _gridX, int _gridY)
    {
        GridPos p = new GridPos(_gridX, _gridY);

        if(InBounds(p))
        {
            if ((terrain[_gridX, _gridY].IsWall))
                return true;
            else
                return false;
        }

        return true;
    }

    // used by AI flee behaviors
    public bool IsPassable(int _gridX, int _gridY)
    {
        GridPos p = new GridPos(_gridX, _gridY);

        if (InBounds(p))
        {
            if ((terrain[_gridX, _gridY].Flags & GridFlags.Passable) > 0)
                return true;
            else
                return false;
        }

        // Positions outside the grid report as not passable.
        return false;
    }

    // used by AI flee behaviors to make sure it can escape to somewhere
    public bool CanRetreat(int _gridX, int _gridY)
    {
        // A retreat cell must be in bounds, passable, free of enemies and not the player's cell;
        // pickups and the Occupied flag are not checked.
        if (InBounds(_gridX, _gridY) == false) return false;
        if (((terrain[_gridX, _gridY].Flags & GridFlags.Passable) > 0) && terrain[_gridX, _gridY].Enemy == null)
        {
            if (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Through Full, a clear cell must be passable and not Occupied, and the player's cell is never
    /// clear; pickups do not affect the result.
    /// </summary>
    public bool IsClear(int _gridX, int _gridY)
    {
        if (InBounds(_gridX, _gridY) == false) return false;
        if (terrain[_gridX, _gridY].Full == false && (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY))
        {
            return true;
        }
        return false;
            
    }

    public bool IsRevealed(int _gridX, int _gridY)
    {
        if (InBounds(_gridX, _gridY) == false) return false;
        if (terrain[_gridX, _gridY].RevealLevel == 2)
            return true;

        return false;
    }

    /// <summary>
    /// The player's coordinates are compared only when this level is the current grid.
    /// </summary>
    public bool IsPlayer(int _gridX, int _gridY)
    {
        GridPos p = new GridPos(_gridX, _gridY);

        if (InBounds(p))
        {
            if (GameManager.gridManager.CurrentGrid == this && GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY)
            {
                return true;
            }
            return false;
        }

        return false;
    }

    public bool IsEnemy(int _gridX, int _gridY)
    {
        GridPos p = new GridPos(_gridX, _gridY);

        if (InBounds(p))
        {
            if (terrain[_gridX, _gridY].Enemy != null)
                return true;
            return false;
        }

        return false;
    }

    /// <summary>
    /// Indexes terrain directly, so the coordinates must be in bounds.
    /// </summary>
    public bool HasPickups(int _gridX, int _gridY)
    {
        if (terrain[_gridX, _gridY].Items.Count > 0)
            return true;

        return false;
    }

    public bool AllowsItems(int _gridX, int _gridY)
    {

        if (InBounds(_gridX, _gridY) == false) return false;
        if (terrain[_gridX, _gridY].Enemy != null) return false;
        if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Passable) == 0) return false;
        if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Occupied) > 0) return false;

        // An empty passable cell accepts items. A cell that already holds items accepts more only
        // if none is one of the listed types; subclasses of PickupInteraction match, but the other
        // types match exactly.
        if (terrain[_gridX, _gridY].Items.Count > 0)
        {
            bool result = true;
            
			int numOfItems = 0;
			int numOfInteractiveItems = 0;
			foreach(PickupBase _item in terrain[_gridX, _gridY].Items)
			{
				numOfItems++;
				
				if (_item.GetType() == typeof(PickupInteraction) || _item.GetType().IsSubclassOf(typeof(PickupInteraction))
					|| _item.GetType() == typeof(AltarInteraction)
					|| _item.GetType() == typeof(DungeonStairsInteraction)
					|| _item.GetType() == typeof(ShopInteraction)
					|| _item.GetType() == typeof(PotionShopInteraction)
                    || _item.GetType() == typeof(GoldPickup)
                    || _item.GetType() == typeof(AttackPickup)
                    || _item.GetType() == typeof(HealthPickup)
                    || _item.GetType() == typeof(ManaPickup))
				{
                	result = false;
				}
			}
            
            return result;
        }

        return true;
    }

    public EnemyBase GetEnemy(int _gridX, int _gridY)
    {
        return terrain[_gridX, _gridY].Enemy;
    }

    public List<PickupBase> GetPickupList(int _gridX, int _gridY)
    {
        return terrain[_gridX, _gridY].Items;
    }

    /// <summary>
    /// Returns null when the cell does not hold _item.
    /// </summary>
    private PickupBase GetPickup(int _gridX, int _gridY, PickupBase _item)
    {
        PickupBase result = null;
        if (terrain[_gridX, _gridY].Items.Contains(_item))
        {
            result = terrain[_gridX, _gridY].Items[terrain[_gridX, _gridY].Items.IndexOf(_item)];
        }
        return result;
    }

    public void RevealGrid(int _gridX, int _gridY)
    {
        terrain[_gridX, _gridY].Reveal();
        
        // A revealed flyable cell also queues partial reveals for the cross of its 3x3
        // neighbourhood, with no diagonals; e.g. around (5,5) that is (4,5), (5,4), (5,5), (5,6)
        // and (6,5). Scout leaves the already revealed centre unchanged.
        if((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Flyable) > 0)
        {
            for (int x = _gridX - 1; x < _gridX + 2; x++)
            {
                for (int y = _gridY - 1; y < _gridY + 2; y++)
                {
                    if (x == _gridX || y == _gridY)
                    {
                        if (InBounds(x, y))
                            EventManager.AddEvent(new PartiallyRevealEvent(this, x, y));
                    }
                }
            }
        }
    }

    public void PartiallyRevealGrid(int _gridX, int _gridY)
    {
        terrain[_gridX, _gridY].Scout();
    }

    // so the player won't get sonar revealed missed blocks
    public void PartiallyConcealGrid(int _gridX, int _gridY)
    {
        terrain[_gridX, _gridY].Reconceal();
    }

    /// <summary>
    /// Returns null and changes nothing when _item is absent; the remaining items are not re-sorted
    /// or restacked.
    /// </summary>
    public PickupBase RemovePickup(int _gridX, int _gridY, PickupBase _item)
    {
        PickupBase result = null;
        if (terrain[_gridX, _gridY].Items.Contains(_item))
        {
            result = GetPickup(_gridX, _gridY, _item);
            terrain[_gridX, _gridY].Items.Remove(_item);
        }
        return result;
    }

    /// <summary>
    /// Items are sorted with PickupComparer, then restacked so that local z rises from 0 in steps
    /// of 0.8/count; e.g. three items get z 0, about 0.267 and about 0.533. The new item first
    /// moves to the level origin plus (x, y), and the loop then overwrites only z.
    /// </summary>
    public void PlacePickup(int _gridX, int _gridY, PickupBase _item)
    {
        terrain[_gridX, _gridY].Items.Add(_item);

        //Sort it and fix it's Z values
        PickupComparer comparer = new PickupComparer();
        terrain[_gridX, _gridY].Items.Sort(comparer);
        
        float z_val = 0;
        float z_delta = 0.8f / terrain[_gridX, _gridY].Items.Count;

        _item.Graphic.transform.position = gameObject.transform.position + new Vector3(_gridX, _gridY, 0);
        
        foreach (PickupBase p in terrain[_gridX, _gridY].Items)
        {
            p.Graphic.transform.localPosition = new Vector3(p.Graphic.transform.localPosition.x, p.Graphic.transform.localPosition.y, z_val);
            z_val += z_delta;
        }

        // The pickup events fire only when the player stands on this cell of the current grid.
        if (GameManager.gridManager.CurrentGrid == this && GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY)
        {
            EventManager.AddEvent(new PickupRefreshEvent());
            EventManager.AddEvent(new PickupEvent(_gridX, _gridY));
        }
    }

    /// <summary>
    /// Clears Occupied along with the enemy. Returns null and changes nothing when the cell has no
    /// enemy or lies out of bounds, since IsEnemy checks bounds.
    /// </summary>
    public EnemyBase RemoveEnemy(int _gridX, int _gridY)
    {
        EnemyBase result = null;
        if (IsEnemy(_gridX, _gridY))
        {
            result = GetEnemy(_gridX, _gridY);
            terrain[_gridX, _gridY].Enemy = null;
            SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags & ~GridFlags.Occupied);
        }
        return result;
    }

    /// <summary>
    /// Any enemy already in the cell is replaced, and Occupied is set so Full and IsClear treat the
    /// cell as blocked.
    /// </summary>
    public void PlaceEnemy(int _gridX, int _gridY, EnemyBase _enemy)
    {
        terrain[_gridX, _gridY].Enemy = _enemy;
        SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags | GridFlags.Occupied);
    }

    /// <summary>
    /// Plain Euclidean distance; e.g. (0,0) to (3,4) gives 5.
    /// </summary>
    public float CheckDistance(GridPos g1, GridPos g2)
    {
      // c = sqrt( (Xb-Xa)^2 + (Yb-Ya)^2 )
        float deltaX = g1.x - g2.x, deltaY = g1.y - g2.y;

        return Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
    }

    /// <summary>
    /// Keeps a running list of the nearest cells that accept items, excluding _pos itself, and
    /// picks one at random. E.g. from (5,5) with (5,6) and (6,5) free at distance 1, either may be
    /// returned. Returns _pos when no cell accepts items.
    /// </summary>
    public GridPos FindRandomSuitableItemPos(GridPos _pos)
    {
        List<GridPos> availableSpots = new List<GridPos>();

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (x == _pos.x && y == _pos.y) continue;

                if (AllowsItems(x, y))
                {
                    if (availableSpots.Count > 0)
                    {
                        if (CheckDistance(new GridPos(x, y), _pos) == CheckDistance(availableSpots[0], _pos))
                        {
                            availableSpots.Add(new GridPos(x, y));
                        }
                        // A strictly nearer cell resets the list to itself; the two tests exclude
                        // each other, so a cell is never added twice.
                        if (CheckDistance(new GridPos(x, y), _pos) < CheckDistance(availableSpots[0], _pos))
                        {
                            availableSpots.Clear();
                            availableSpots.Add(new GridPos(x, y));
                        }
                    }
                    else
                    {
                        availableSpots.Add(new GridPos(x, y));
                    }
                }
            }
        }

        if (availableSpots.Count > 0)
        {
            return availableSpots[UnityEngine.Random.Range(0, availableSpots.Count)];
        }
        else
        {
            return _pos;
        }
    }

    public GridPos GetRandomNearbyClearGridPos(GridPos _pos, bool _onlyEnemies = false)
    {
        List<GridPos> availableSpots = new List<GridPos>();

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                // With _onlyEnemies, a cell need not be clear: passable, not a wall, free of
                // enemies and not the player is enough, so Occupied no longer rules it out. Unlike
                // FindRandomSuitableItemPos, _pos itself can be chosen.
                if (IsClear(x, y) || (_onlyEnemies && !IsEnemy(x, y) && terrain[x, y].IsPassable && !terrain[x, y].IsWall && !IsPlayer(x, y) ))
                {
                    if (availableSpots.Count > 0)
                    {
                        if (CheckDistance(new GridPos(x, y), _pos) == CheckDistance(availableSpots[0], _pos))
                        {
                            availableSpots.Add(new GridPos(x, y));
                        }
                        if (CheckDistance(new GridPos(x, y), _pos) < CheckDistance(availableSpots[0], _pos))
                        {
                            availableSpots.Clear();
                            availableSpots.Add(new GridPos(x, y));
                        }
                    }
                    else
                    {
                        availableSpots.Add(new GridPos(x, y));
                    }
                }
            }
        }

        // At least one cell must qualify, because indexing an empty list throws.
        return availableSpots[UnityEngine.Random.Range(0, availableSpots.Count)];
    }

    //Gets a random point that is clear and not on the stairs for the Jump-Throw AI
    public GridPos GetMonsterTeleportLocation()
    {
        GridPos result = new GridPos();
        List<GridPos> monsterLocations = new List<GridPos>();

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                bool clear = false;
                if (IsClear(x, y))
                {
                    clear = true;
                }

                // A stairs pickup in a clear cell rules the cell out; only the exact type matches.
                foreach (PickupBase p in GetPickupList(x, y))
                {
                    if(p.GetType() == typeof(DungeonStairsInteraction))
                    {
                        clear = false;
                    }
                }

                if (clear)
                {
                    monsterLocations.Add(new GridPos(x,y));
                }
            }
        }

        if (monsterLocations.Count > 0)
        {
            result = monsterLocations[UnityEngine.Random.Range(0, monsterLocations.Count)];
        }
        else
        {
            // (-1, -1) signals that no location was found, so callers must check for it before
            // indexing terrain.
            result.x = -1;
            result.y = -1;
        }

        return result;
    }

    public GridPos GetRandomClearGridPos()
    {
        return GetRandomClearGridPos(0);
    }

    public GridPos GetRandomClearGridPos(int _border)
    {
        int border = _border;
        // The border shrinks until twice its value is below both dimensions. E.g. a 5x3 grid with
        // border 3 drops to 2 for x and then to 1 for y, so the search covers x 1..3 and y 1.
        while (border * 2 >= xBlocks)
            border--;
        while (border * 2 >= yBlocks)
            border--;

        GridPos result = new GridPos();
        List<GridPos> tempList = new List<GridPos>();

        for (int x = 0 + border; x < xBlocks - border; x++)
        {
            for (int y = 0 + border; y < yBlocks - border; y++)
            {
                if (IsClear(x, y))
                {
                    tempList.Add(new GridPos(x, y));
                }
            }
        }

        if (tempList.Count > 0)
        {
            result = tempList[UnityEngine.Random.Range(0, tempList.Count)];
        }
        else
        {
            result.x = -1;
            result.y = -1;
        }

        return result;
    }

    /// <summary>
    /// Collects cells whose in-bounds neighbours among the eight are all Destructible; neighbours
    /// outside the grid do not disqualify a cell. Returns a random match.
    /// </summary>
    public GridPos GetWallSurroundedPos()
    {
        GridPos result = new GridPos();
        List<GridPos> pList = new List<GridPos>();

        for(int x = 0; x < xBlocks - 0; x++)
        {
            for(int y = 0; y < yBlocks - 0; y++)
            {
                bool success = true;
                for(int nX = x-1; nX < x+2; nX++)
                {
                    for(int nY = y-1; nY < y+2; nY++)
                    {
                        if (nX != x || nY != y)
                        { 
                            if (InBounds(new GridPos(nX, nY)) && ( terrain[nX, nY].Flags & GridFlags.Destructible) == 0)
                                success = false;
                        }

                        // The centre itself must be Destructible or clear.
                        if (nX == x && nY == y && ((terrain[nX, nY].Flags & GridFlags.Destructible) == 0 && !IsClear(nX, nY)))
                            success = false;
                    }
                }

                if (success)
                    pList.Add(new GridPos(x, y));
            }
        }

        // When nothing matches, a default GridPos is returned instead.
        if (pList.Count <= 0)
            pList.Add(new GridPos());

        result = pList[UnityEngine.Random.Range(0, pList.Count)];
        
        return result;
    }
}
