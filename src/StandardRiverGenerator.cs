/*
 * Builds a level split by a river. A coin flip puts the river line on the middle column or the
 * middle row, rooms and four-way corridors are carved while staying away from that line, and then
 * a twisting path of Flyable cells runs across the whole grid along it. Next, one full line across
 * the river is made Passable as a bridge, and a 3x3 patch around a start cell away from the river
 * is cleared. The whole process repeats until the passable cells form at most one contiguous
 * region, and the last start cell is returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StandardRiverGenerator : GeneratorBase
{
    /// <summary>
    /// riverTwist is how many river steps must pass before a sideways shift is allowed; it is
    /// clamped to at least 2.
    /// </summary>
    int minRoomSize, maxRoomSize, riverTwist;
    private bool roomOverlap;

    public StandardRiverGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, int _riverTwist)
    {
        minRoomSize = _minRoomSize;
        maxRoomSize = _maxRoomSize;
        // Overlap is always on here, so Generate carves each room without checking its
        // surroundings.
        roomOverlap = true;
        riverTwist = _riverTwist;
        if (riverTwist < 2) riverTwist = 2;
        xBlocks = _xBlocks; yBlocks = _yBlocks;
    }

    /// <summary>
    /// Walks from _startPos one step at a time in (_diffX, _diffY), making each cell Passable. A
    /// coordinate is set to -1 to stop the walk when it reaches the first or last row or column, or
    /// when a vertical walk is within 2 columns of _forbidX or a horizontal walk is within 2 rows
    /// of _forbidY. Example: _forbidX 9 with a vertical walk on column 10 stops after its first
    /// cell, because |10 - 9| = 1.
    /// </summary>
    public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY, int _forbidX, int _forbidY)
    {
        GridPos gridPos = new GridPos(_startPos.x, _startPos.y);
        Boolean addToRoom = false;
        while (gridLevel.InBounds(gridPos))
        {
            if (gridLevel.IsWall(gridPos.x, gridPos.y))
            {
                addToRoom = true;
            }
            gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
            gridPos.x += _diffX;
            gridPos.y += _diffY;
            if (gridPos.x == 0 || gridPos.x == xBlocks - 1) gridPos.x = -1;
            if (gridPos.y == 0 || gridPos.y == yBlocks - 1) gridPos.y = -1;
            if (Mathf.Abs(gridPos.x - _forbidX) <= 2 && _diffY != 0) gridPos.x = -1;
            if (Mathf.Abs(gridPos.y - _forbidY) <= 2 && _diffX != 0) gridPos.x = -1;
        }
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos result = base.Generate(_gridLevel);
        Boolean fine = false;
        while (!fine)
        {
            gridLevel.ResetGrid();
            List<Vector3> roomCenters = new List<Vector3>();
            int iterations = 1;
            // Example: a 20x20 grid needs 400 / 2.1 = 190 dirt cells before the river is added.
            int minDirtNumber = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
            Debug.Log(minDirtNumber);
            // -5 marks the axis that has no river. The coin flip puts the river line either on
            // column xBlocks / 2 - 1 or on row yBlocks / 2 - 1; for 20 blocks that is index 9.
            int roomX = -5;
            int roomY = -5;

            if (UnityEngine.Random.Range(0, 2) == 1)
            {
                roomX = (gridLevel.xBlocks / 2) - 1;
            }
            else
            {
                roomY = (gridLevel.yBlocks / 2) - 1;
            }


            while (gridLevel.CountDirt() < minDirtNumber)
            {
                // Same stall check as the standard generator: if a pass adds no dirt, the grid is
                // wiped and filling starts again.
                if (iterations == gridLevel.CountDirt()) gridLevel.ResetGrid();
                iterations = gridLevel.CountDirt();
                int posX, posY;

                int roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
                posX = UnityEngine.Random.Range(0, xBlocks - roomSize + 1);
                posY = UnityEngine.Random.Range(0, yBlocks - roomSize + 1);
                // Positions are redrawn while the room's top-left corner is within roomSize of the
                // river line on either axis. Example: roomX 9 and size 3 reject posX 6 to 12, so a
                // room at 5 spans 5 to 7. The -5 on the axis with no river only matters if a
                // position is close to zero.
                while (Mathf.Abs(posX - roomX) <= roomSize || Mathf.Abs(posY - roomY) <= roomSize)
                {
                    posX = UnityEngine.Random.Range(0, xBlocks - roomSize + 1);
                    posY = UnityEngine.Random.Range(0, yBlocks - roomSize + 1);
                }
                if (!roomOverlap)
                {
                    Boolean retry = true;
                    int maxRetry = 150;
                    while (retry && maxRetry > 0)
                    {
                        maxRetry--;
                        retry = false;
                        if (!retry)
                        {
                            maxRetry = 0;
                            GridPos _gridPos = new GridPos();
                            for (int i = posX; i < posX + roomSize; i++)
                            {
                                if (maxRetry == 1) break;
                                for (int j = posY; j < posY + roomSize; j++)
                                {
                                    _gridPos.x = i;
                                    _gridPos.y = j;
                                    gridLevel.SetGridFlags(_gridPos, GridFlags.Passable);
                                }
                            }
                        }
                        else
                        {
                            roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
                            posX = UnityEngine.Random.Range(1, xBlocks - roomSize);
                            posY = UnityEngine.Random.Range(1, yBlocks - roomSize);
                        }
                    }
                }
                else
                {
                    GridPos _gridPos = new GridPos();
                    for (int i = posX; i < posX + roomSize; i++)
                    {
                        for (int j = posY; j < posY + roomSize; j++)
                        {
                            _gridPos.x = i;
                            _gridPos.y = j;
                            gridLevel.SetGridFlags(_gridPos, GridFlags.Passable);
                        }
                    }
                }
                // The corridor origin is an even cell inside the room, and corridors run in all
                // four directions; the forbid values stop the ones that would run alongside the
                // river line.
                posX = UnityEngine.Random.Range(posX + 1, posX + roomSize) / 2 * 2;
                posY = UnityEngine.Random.Range(posY + 1, posY + roomSize) / 2 * 2;
                GridPos gridPos = new GridPos(posX, posY);
                MakeCorridor(gridPos, -1, 0, roomX, roomY);
                MakeCorridor(gridPos, 1, 0, roomX, roomY);
                MakeCorridor(gridPos, 0, -1, roomX, roomY);
                MakeCorridor(gridPos, 0, 1, roomX, roomY);
            }
            int posX2, posY2, diffX, diffY;
            // A vertical river starts on row 0, at a random column from roomX - 1 to roomX + 1,
            // and moves down the rows; a horizontal one starts on column 0 near roomY and moves
            // along the columns.
            if (roomX > -1)
            {
                posX2 = roomX - 1 + UnityEngine.Random.Range(0, 3);
                posY2 = 0;
                diffX = 0;
                diffY = 1;
            }
            else
            {
                posX2 = 0;
                posY2 = roomY - 1 + UnityEngine.Random.Range(0, 3);
                diffX = 1;
                diffY = 0;
            }

            // Each step marks its cell Flyable. Once the countdown reaches zero, each later step
            // has a 1-in-2 chance to shift the river one cell toward the centre line, or either
            // way when it is on the line. The shifted cell is also marked, so the river has no
            // diagonal gaps, and the countdown restarts.
            int twist = riverTwist;
            while (gridLevel.InBounds(posX2, posY2))
            {
                gridLevel.SetGridFlags(new GridPos(posX2, posY2), GridFlags.Flyable);
                twist--;
                if (twist <= 0 && UnityEngine.Random.Range(0, 2) == 0)
                {
                    twist = riverTwist;
                    if (diffX == 0)
                    {
                        if (posX2 < roomX) posX2++;
                        else if (posX2 > roomX) posX2--;
                        else if (posX2 == roomX) { if (UnityEngine.Random.Range(0, 2) == 0) { posX2--; } else { posX2++; } }
                    }
                    else if (diffY == 0)
                    {
                        if (posY2 < roomY) posY2++;
                        else if (posY2 > roomY) posY2--;
                        else if (posY2 == roomY) { if (UnityEngine.Random.Range(0, 2) == 0) { posY2--; } else { posY2++; } }
                    }

                    gridLevel.SetGridFlags(new GridPos(posX2, posY2), GridFlags.Flyable);
                }
                posX2 += diffX;
                posY2 += diffY;
            }
            // Searches for the bridge line, which crosses the river at right angles.
            posX2 = -1;
            posY2 = -1;
            Boolean findRiverBridgeSpot = false;
            while (!findRiverBridgeSpot)
            {
                // For a vertical river, random rows are tried until one has a clear cell on each
                // side of roomX and at most one Flyable cell. A row where the river shifted
                // sideways holds two Flyable cells, so it is rejected.
                if (roomX >= 0)
                {
                    int rightSpot = -1;
                    int leftSpot = -1;
                    int pass = 0;
                    while (rightSpot < 0 || leftSpot < 0 || pass > 1)
                    {
                        rightSpot = -1;
                        leftSpot = -1;
                        pass = 0;
                        posY2 = UnityEngine.Random.Range(0, gridLevel.yBlocks);
                        for (int i = 0; i < gridLevel.xBlocks; i++)
                        {
                            if ((gridLevel.GetGridFlags(new GridPos(i,posY2)) & GridFlags.Flyable) > 0)
                            {
                                pass++;
                            }
                            else if(gridLevel.IsClear(i,posY2))
                            {
                                if (i < roomX) leftSpot = i;
                                if (i > roomX) rightSpot = i;
                            }
                        }
                    }

                    // The chosen row becomes walkable: river cells keep their flags and gain
                    // Passable, and all other cells are set to Passable.
                    for(int i = 0; i < gridLevel.xBlocks; i++)
                    {
                        if ((gridLevel.GetGridFlags(new GridPos(i, posY2)) & GridFlags.Flyable) > 0)
                        {
                            gridLevel.SetGridFlags(new GridPos(i, posY2), gridLevel.GetGridFlags(new GridPos(i, posY2)) | GridFlags.Passable);
                        }
                        else
                        {
                            gridLevel.SetGridFlags(new GridPos(i, posY2), GridFlags.Passable);
                        }
                    }

                    // The bridge is found once the inner loop accepts a line, so this outer loop
                    // runs a single time.
                    findRiverBridgeSpot = true;
                }
                else
                {
                    // Mirror of the row case for a horizontal river: random columns are tried
                    // until one has a clear cell above and below roomY and at most one Flyable
                    // cell.
                    int upSpot = -1;
                    int downSpot = -1;
                    int pass = 0;
                    while (upSpot < 0 || downSpot < 0 || pass > 1)
                    {
                        upSpot = -1;
                        downSpot = -1;
                        pass = 0;
                        posX2 = UnityEngine.Random.Range(0, gridLevel.xBlocks);
                        for (int i = 0; i < gridLevel.yBlocks; i++)
                        {
                            if ((gridLevel.GetGridFlags(new GridPos(posX2, i)) & GridFlags.Flyable) > 0)
                            {
                                pass++;
                            }
                            else if (gridLevel.IsClear(posX2, i))
                            {
                                if (i < roomY) downSpot = i;
                                if (i > roomY) upSpot = i;
                            }
                        }
                    }

                    for (int i = 0; i < gridLevel.yBlocks; i++)
                    {
                        if ((gridLevel.GetGridFlags(new GridPos(posX2, i)) & GridFlags.Flyable) > 0)
                        {
                            gridLevel.SetGridFlags(new GridPos(posX2, i), gridLevel.GetGridFlags(new GridPos(posX2, i)) | GridFlags.Passable);
                        }
                        else
                        {
                            gridLevel.SetGridFlags(new GridPos(posX2, i), GridFlags.Passable);
                        }
                    }
                    findRiverBridgeSpot = true;
                }
            }

            Boolean started = false;
            while (!started)
            {
                // The start cell is redrawn until it is at least 4 cells from the river line on
                // both axes; the -5 marker on the axis with no river only comes into play near
                // zero.
                result = gridLevel.GetRandomClearGridPos(2);

                started = true;
                if (Mathf.Abs(result.x - roomX) < 4 || Mathf.Abs(result.y - roomY) < 4)
                {
                    started = false;
                }
            }


            if (started)
            {
                // Opens a 3x3 area centred on the start cell.
                for (int i = result.x - 1; i < result.x + 2; i++)
                {
                    for (int j = result.y - 1; j < result.y + 2; j++)
                    {
                        gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
                    }
                }

            }

            // The whole layout, including river and bridge, is kept only if the passable cells
            // form at most one contiguous region; otherwise it is all regenerated.
            if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count <= 1) fine = true;
        }
        return result;
    }
}
