/*
 * Builds a 20 by 20 grid level of passable islands set in flyable or destructible ground, retrying
 * whole layouts until the passable ground is connected enough. Generate places a fixed central
 * island and scatters random islands until a dirt-count target is met. It then links every island
 * to the centre and to its nearest neighbour, either by carving tunnels or by spawning stair
 * pairs. Next it carves five lines in from fixed edge points and walls the centre cell in with
 * flyable tiles. BuildIsland, SetConnectedPassable and emptySurround share the grid level as their
 * state and keep new islands from touching existing passable ground.
 */
using System.Collections.Generic;
using UnityEngine;

public class PentagramGenerator : GeneratorBase
{
    float minIslandRadius;
    float maxIslandRadius;

    bool fillChasms;
    bool fillIsles;
    int stairsMode; //0 - buddy mode, 1 - stairs mode
    /// <summary>
    /// When true, BuildIsland rolls a new radius for every cell it tests instead of one per island,
    /// giving ragged outlines.
    /// </summary>
    bool derpIslands;
    //---Constructors---
    public PentagramGenerator(float _minIslandRadius, float _maxIslandRadius, bool _derpIslands, bool _fillChasms, int _stairsMode, bool _fillIsles)
    {
        minIslandRadius = _minIslandRadius;
        maxIslandRadius = _maxIslandRadius;

        fillChasms = _fillChasms;
        fillIsles = _fillIsles;
        // Filling chasms makes the base ground destructible, so the isle-filling pass is switched
        // off whatever was requested.
        if(fillChasms)
        {
            fillIsles = false;
        }

        derpIslands = _derpIslands;

        stairsMode = _stairsMode;

        // The edge-carving start points and the centre ring in Generate use fixed coordinates that
        // assume this 20 by 20 size.
        xBlocks = 20;
        yBlocks = 20;
    }

    //---Public Functions---
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos returnPos = base.Generate(_gridLevel);

        bool goodMap = false;
        GridPos spinnyPos = new GridPos();

        // Each pass rebuilds the whole level from scratch; a pass is kept only if the passable
        // ground forms at most two contiguous regions at the end.
        while (!goodMap)
        {

            List<GridPos> islandCentres = new List<GridPos>();
            List<List<GridPos>> islands = new List<List<GridPos>>();

            GridFlags baseGridFlags;
            if(fillChasms)
            {
                baseGridFlags = GridFlags.Destructible;
            }
            else
            {
                baseGridFlags = GridFlags.Flyable;
            }

            gridLevel.ResetGrid(baseGridFlags);

            //This part ensures that the player start position and the earliest enemies will have space to wander around
            GridPos centralPos = new GridPos(xBlocks / 2, yBlocks / 2);
            islands.Add(BuildCentralIsland(centralPos));
            // The central island is always index 0 in both lists; the linking code below relies on
            // that.
            islandCentres.Add(centralPos);


            // With a 20 by 20 grid the target is floor(400 / 1.7) = 235, or floor(400 / 2.1) = 190
            // when isles are filled.
            int targetIslands = Mathf.FloorToInt(xBlocks * yBlocks / 1.7f);
            if (fillIsles)
            {
                targetIslands = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
            }
            int failures = 0;
            while (gridLevel.CountDirt() < targetIslands)
            {
                failures++;
                // Integer Random.Range excludes the maximum, so centres fall in 1 to 19 on each
                // axis.
                GridPos newCentre = new GridPos(UnityEngine.Random.Range(1, xBlocks), UnityEngine.Random.Range(1, yBlocks));
                // A centre next to existing passable ground is rejected and counts as a failure,
                // as does an island too small to keep.
                if (emptySurround(newCentre))
                {
                    List<GridPos> newIsland = BuildIsland(newCentre, minIslandRadius, maxIslandRadius);
                    if (newIsland != null)
                    {
                        islands.Add(newIsland);
                        islandCentres.Add(newCentre);
                        failures = 0;
                    }
                }

                // After 100 attempts in a row without a new island, the layout is thrown away and
                // restarted with a target one lower, so each full restart makes the target easier
                // to reach.
                if (failures >= 100)
                {
                    gridLevel.ResetGrid(baseGridFlags);
                    targetIslands--;
                    failures = 0;
                    islandCentres.Clear();
                    islands.Clear();

                    islands.Add(BuildCentralIsland(centralPos));
                    islandCentres.Add(centralPos);
                }

                // Runs after every attempt, successful or not. Each cell whose whole 3 by 3 block
                // lies inside the grid and is passable or destructible becomes destructible. The
                // exceptions are the central island's centre and cells within distance 4 of it
                // whose y is greater than the centre's.
                if (fillIsles)
                {
                    for (int x = 0; x < xBlocks; x++)
                    {
                        for (int y = 0; y < yBlocks; y++)
                        {
                            GridPos tempPos = new GridPos(x, y);
                            if(SuitableWallSurround(tempPos))
                            {
                                if(GetDistance(tempPos, islandCentres[0]) > 4 || tempPos.y <= islandCentres[0].y)
                                {
                                    if(tempPos.x != islandCentres[0].x || tempPos.y != islandCentres[0].y)
                                    {
                                        gridLevel.SetGridFlags(tempPos, GridFlags.Destructible);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            List<int> nearestIslande = new List<int>();
            //Shortest two islands get connected
            for (int i = 0; i < islandCentres.Count; i++)
            {
                // 199 exceeds any distance on the grid. Because j starts at 1, the central island
                // is never picked as anyone's nearest, and an island with no other candidate keeps
                // -1.
                int closestCentre = -1;
                float closestDistance = 199;
                for (int j = 1; j < islandCentres.Count; j++)
                {
                    if(i != j && GetDistance(islandCentres[i], islandCentres[j]) < closestDistance)
                    {
                        closestDistance = GetDistance(islandCentres[i], islandCentres[j]);
                        closestCentre = j;
                    }
                }
                nearestIslande.Add(closestCentre);
            }

            //Now we connect each pair up in the most effective way
            //Tunnel dungeon
            for (int i = 1; i < nearestIslande.Count; i++)
            {
                // Every island is tunnelled to the central island first, so all are linked to
                // index 0 regardless of what follows.
                SetupTunnel(islandCentres, islands, 0, i);
                if (nearestIslande[i] >= 0)
                {
                    SetupTunnel(islandCentres, islands, i, nearestIslande[i]);
                    // When the neighbour's own nearest is this island, its entry is cleared to -1
                    // so the same pair is not linked a second time when the loop reaches the
                    // neighbour.
                    if (nearestIslande[nearestIslande[i]] == i || nearestIslande[nearestIslande[i]] == 0)
                    {
                        nearestIslande[nearestIslande[i]] = -1;
                    }
                }
            }

            //Now we carve passable paths in from the edge points until they reach passable ground
            /*
             * [10,0] and [10,1]
             * [2,7] and [3,8]
             * [18,7] and [17,8]
             * [5,18] and [6,17]
             * [15,18] and [14,17]
             */

            GridPos modFinder = new GridPos(10, 0);
            // Each walk marks its current cell Passable and stops as soon as the next cell along
            // its line is already Passable; the start point itself is always carved.
            while (true)
            {
                gridLevel.SetGridFlags(modFinder, GridFlags.Passable);
                modFinder.y++;
                if ((gridLevel.GetGridFlags(modFinder) & GridFlags.Passable) > 0)
                {
                    break;
                }
            }

            // Steps +1 on both axes: (2,7), (3,8), (4,9) and so on.
            modFinder = new GridPos(2, 7);
            while (true)
            {
                gridLevel.SetGridFlags(modFinder, GridFlags.Passable);
                modFinder.y++;
                modFinder.x++;
                if ((gridLevel.GetGridFlags(modFinder) & GridFlags.Passable) > 0)
                {
                    break;
                }
            }

            modFinder = new GridPos(18, 7);
            while (true)
            {
                gridLevel.SetGridFlags(modFinder, GridFlags.Passable);
                modFinder.y++;
                modFinder.x--;
                if ((gridLevel.GetGridFlags(modFinder) & GridFlags.Passable) > 0)
                {
                    break;
                }
            }

            modFinder = new GridPos(5, 18);
            while (true)
            {
                gridLevel.SetGridFlags(modFinder, GridFlags.Passable);
                modFinder.y--;
                modFinder.x++;
                if ((gridLevel.GetGridFlags(modFinder) & GridFlags.Passable) > 0)
                {
                    break;
                }
            }

            modFinder = new GridPos(15, 18);
            while (true)
            {
                gridLevel.SetGridFlags(modFinder, GridFlags.Passable);
                modFinder.y--;
                modFinder.x--;
                if ((gridLevel.GetGridFlags(modFinder) & GridFlags.Passable) > 0)
                {
                    break;
                }
            }

            //Put a ring of flyable tiles around the middle to ensure a better chance of proper edges
            gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
            gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Flyable);


            // The returned start is two cells further along y from the central island's centre,
            // (10,12) on this grid.
            spinnyPos = new GridPos();
            spinnyPos.x = islandCentres[0].x;
            spinnyPos.y = islandCentres[0].y + 2;

            // The centre cell (10,10) stays Passable from the central island while its eight
            // neighbours were just set to Flyable, so it is cut off as its own region. Allowing
            // two regions leaves room for it beside one connected area holding everything else.
            if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count <= 2)
            {
                goodMap = true;
            }

        }

        return spinnyPos;
    }

    //---Protected Functions---

    float GetDistance(GridPos _pos1, GridPos _pos2)
    {
        // Straight-line Euclidean distance between cell coordinates, e.g. (0,0) to (3,4) gives 5.
        return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
    }

    /// <summary>
    /// Retries BuildIsland at the same centre until an attempt yields enough cells, so the central
    /// island exists when this returns.
    /// </summary>
    private List<GridPos> BuildCentralIsland(GridPos _centre)
    {
        List<GridPos> island = null;
        while (island == null)
        {
            island = BuildIsland(_centre, minIslandRadius, maxIslandRadius);
        }
        return island;
    }

    //If you want to connect two places together - make sure you end up somewhere that's empty
    void SetupTunnel(List<GridPos> _centres, List<List<GridPos>> _islands, int _fromIndex, int _toIndex)
    {
        // Picks the clear cell of the target island nearest the source island's centre; 1000 is
        // larger than any distance on the grid.
        float closestSoFar = 1000;
        GridPos bestTo = new GridPos();
        foreach (GridPos blockPos in _islands[_toIndex])
        {
            if (GetDistance(blockPos, _centres[_fromIndex]) < closestSoFar)
            {
                if(gridLevel.IsClear(blockPos.x, blockPos.y))
                {
                    bestTo = blockPos;
                    closestSoFar = GetDistance(blockPos, _centres[_fromIndex]);
                }
            }
        }

        closestSoFar = 1000;
        GridPos bestFrom = new GridPos();
        if(_islands.Count < _fromIndex + 1 || _fromIndex < 0)
        {
            Debug.Log("Error detected in tunnel generation: _fromIndex out of range (" + _fromIndex + ")");
            Debug.Log("Generation continuing ...");
            return;
        }
        // Mirrors the search above: the clear cell of the source island nearest the target
        // island's centre.
        foreach (GridPos blockPos in _islands[_fromIndex])
        {
            if (GetDistance(blockPos, _centres[_toIndex]) < closestSoFar)
            {
                if (gridLevel.IsClear(blockPos.x, blockPos.y))
                {
                    bestFrom = blockPos;
                    closestSoFar = GetDistance(blockPos, _centres[_toIndex]);
                }
            }
        }

        // If no clear cell qualified, the default GridPos from above remains and this bounds test
        // decides whether anything is built.
        if (gridLevel.InBounds(bestTo) && gridLevel.InBounds(bestFrom))
        {
            if (stairsMode == 1)
            {
                // Stairs mode links the two cells with a stair pair on the same level and marks
                // both occupied, leaving the ground between them untouched.
                EventManager.AddEvent(new DungeonStairsSpawnEvent(gridLevel, bestTo, gridLevel, bestFrom));
                gridLevel.SetOccupied(bestTo); gridLevel.SetOccupied(bestFrom);
            }
            else if (stairsMode == 0)
            {
                int x = bestTo.x; int y = bestTo.y;
                // Walks from bestTo to bestFrom, moving one cell on each axis that still differs,
                // so the path goes diagonally and then straight: (3,5) to (6,6) visits (4,6),
                // (5,6) and (6,6).
                while (x != bestFrom.x || y != bestFrom.y)
                {
                    if (x < bestFrom.x)
                    {
                        x++;
                    }
                    else if (x > bestFrom.x)
                    {
                        x--;
                    }
                    if (y < bestFrom.y)
                    {
                        y++;
                    }
                    else if (y > bestFrom.y)
                    {
                        y--;
                    }
                    // Flyable cells become plain Passable, while destructible cells keep their
                    // flags and gain Passable; the starting cell is never changed.
                    if ((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Flyable) > 0)
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                    }
                    if((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), gridLevel.GetGridFlags(new GridPos(x, y)) | GridFlags.Passable);
                    }
                }
            }
        }
    }

    List<GridPos> BuildIsland(GridPos _centre, float _radiusMin, float _radiusMax)
    {
        List<GridPos> currentIsland = new List<GridPos>();
        currentIsland.Add(_centre);

        Vector2 centreF = new Vector2(_centre.x, _centre.y);
        float actualRadius = UnityEngine.Random.Range(_radiusMin, _radiusMax);
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if(derpIslands)
                {
                    actualRadius = UnityEngine.Random.Range(_radiusMin, _radiusMax);
                }
                // Cells inside the radius are only recorded here. Nothing is written to the grid
                // until the size test below passes, so emptySurround sees only earlier islands.
                if (Vector2.Distance(centreF, new Vector2(x, y)) <= actualRadius)
                {
                    if(emptySurround(new GridPos(x, y)))
                    {
                        SetConnectedPassable(new GridPos(x, y), _centre, currentIsland);
                    }
                }
            }
        }

        // An island needs at least radiusMax squared cells, e.g. 9 when radiusMax is 3. Smaller
        // attempts leave the grid untouched and return null, which callers treat as a failure.
        if (currentIsland.Count >= _radiusMax * _radiusMax)
        {
            foreach (GridPos island in currentIsland)
            {
                gridLevel.SetGridFlags(island, GridFlags.Passable);
            }

            return currentIsland;
        }
        else
        {
            return null;
        }
    }

    private void SetConnectedPassable(GridPos _newConnection, GridPos _centre, List<GridPos> currentIsland)
    {
        // Recursion ends at the centre, which BuildIsland has already listed; its depth is bounded
        // by the larger axis distance to the centre.
        if (_newConnection != _centre)
        {
            if (!currentIsland.Contains(_newConnection))
            {
                currentIsland.Add(_newConnection);
            }

            // Each step moves by the sign of the difference on each axis: from (7,12) toward
            // (10,10) the walk visits (8,11), (9,10), then (10,10).
            int xDif = _centre.x - _newConnection.x;
            int yDif = _centre.y - _newConnection.y;
            if (xDif > 0)
            {
                xDif = 1;
            }
            if (xDif < 0)
            {
                xDif = -1;
            }
            if (yDif > 0)
            {
                yDif = 1;
            }
            if (yDif < 0)
            {
                yDif = -1;
            }

            // The walk stops early if the next cell borders existing passable ground, so an island
            // keeps a gap from its neighbours.
            if(emptySurround(new GridPos(_newConnection.x + xDif, _newConnection.y + yDif)))
            {
                SetConnectedPassable(new GridPos(_newConnection.x + xDif, _newConnection.y + yDif), _centre, currentIsland);
            }
        }
    }

    //Returns true if all squares around are not passable
    bool emptySurround(GridPos _pos)
    {
        bool goodPatch = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++)
        {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++)
            {
                GridPos checkPos = new GridPos(x, y);
                // Cells outside the grid are ignored, so edge positions can still count as empty.
                if (gridLevel.InBounds(checkPos) && ((gridLevel.GetGridFlags(checkPos) & GridFlags.Passable) == GridFlags.Passable))
                {
                    goodPatch = false;
                }
            }
        }
        return goodPatch;
    }
    //returns true if all squares around are passable or destructible and inside the grid
    bool SuitableWallSurround(GridPos _pos)
    {
        bool goodPatch = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++)
        {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++)
            {
                GridPos checkPos = new GridPos(x, y);
                // Any neighbour outside the grid fails the test, so border cells are never turned
                // into wall.
                if(!gridLevel.InBounds(checkPos))
                {
                    goodPatch = false;
                }
                if (gridLevel.InBounds(checkPos) && ((gridLevel.GetGridFlags(checkPos) & GridFlags.Passable) == 0) && ((gridLevel.GetGridFlags(checkPos) & GridFlags.Destructible) == 0))
                {
                    goodPatch = false;
                }
            }
        }
        return goodPatch;
    }
}
