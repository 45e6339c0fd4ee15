/*
 * Fills a grid with square rooms and corridors until enough cells are dirt, then keeps the result
 * only if the passable cells form at most one contiguous region; otherwise it resets the grid and
 * starts over. Each pass places one room, either anywhere or only on solid wall with a one-cell
 * margin, opens the cell to its left, and runs one horizontal and one vertical corridor from an
 * even cell inside it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StandardGenerator : GeneratorBase
{
    /// <summary>
    /// Bounds on the side length of the square rooms; both ends can be chosen, because the random
    /// range uses maxRoomSize + 1.
    /// </summary>
    int minRoomSize, maxRoomSize;
    private bool roomOverlap;

    public StandardGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap)
    {
        minRoomSize = _minRoomSize;
        maxRoomSize = _maxRoomSize;
        roomOverlap = _roomOverlap;
        xBlocks = _xBlocks; yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The position from the base call is returned unchanged once a layout has been accepted.
        GridPos result = base.Generate(_gridLevel);
        Boolean fine = false;
        while (!fine)
        {
            gridLevel.ResetGrid();
            List<Vector3> roomCenters = new List<Vector3>();
            int iterations = 1;
            // Example: 15x15 gives 225 / 2.1 = 107 dirt cells needed, but because both sides are
            // over 10 the next line lowers this to 225 / 2.5 = 90.
            int minDirtNumber = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
            if (xBlocks > 10 && yBlocks > 10) minDirtNumber = Mathf.FloorToInt(xBlocks * yBlocks / 2.5f);
            while (gridLevel.CountDirt() < minDirtNumber)
            {
                // iterations holds the dirt count from the previous pass; if a pass adds no dirt
                // the grid is wiped, so placement cannot stall on a full map.
                if (iterations == gridLevel.CountDirt()) gridLevel.ResetGrid();
                iterations = gridLevel.CountDirt();
                int posX, posY;

                int roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
                // The exclusive upper bound keeps the room at least one cell inside the left and
                // top edges and one cell off the far edge.
                posX = UnityEngine.Random.Range(1, xBlocks - roomSize);
                posY = UnityEngine.Random.Range(1, yBlocks - roomSize);
                // Without overlap, the room plus a one-cell ring around it must all be wall; up to
                // 150 new random sizes and positions are tried, and if every try fails no room is
                // carved this pass.
                if (!roomOverlap)
                {
                    Boolean retry = true;
                    int maxRetry = 150;
                    while (retry && maxRetry > 0)
                    {
                        maxRetry--;
                        retry = false;
                        for (int i = posX - 1; i < posX + roomSize + 1; i++)
                        {
                            for (int j = posY - 1; j < posY + roomSize + 1; j++)
                            {
                                if (!gridLevel.IsWall(i,j)) retry = true;
                            }
                        }
                        if (!retry)
                        {
                            // Zeroing the counter ends the retry loop once the room is carved.
                            maxRetry = 0;
                            // Opens the cell just left of the room along its top row.
                            gridLevel.SetGridFlags(new GridPos(posX - 1, posY), GridFlags.Passable);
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
                    gridLevel.SetGridFlags(new GridPos(posX - 1, posY), GridFlags.Passable);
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
                // The corridor origin is a random cell strictly past the room's first row and
                // column, rounded down to an even number. Example: posX 3 with size 3 picks 4 or
                // 5, and both become 4.
                posX = UnityEngine.Random.Range(posX + 1, posX + roomSize) / 2 * 2;
                posY = UnityEngine.Random.Range(posY + 1, posY + roomSize) / 2 * 2;
                GridPos gridPos = new GridPos(posX, posY);
                // Origins at column or row 10 and above send corridors toward lower coordinates;
                // origins below 10 send them toward higher ones.
                if (gridPos.x >= 10) MakeCorridor(gridPos, -1, 0);
                if (gridPos.x < 10) MakeCorridor(gridPos, 1, 0);
                if (gridPos.y >= 10) MakeCorridor(gridPos, 0, -1);
                if (gridPos.y < 10) MakeCorridor(gridPos, 0, 1);
            }
            // Only a layout whose passable cells form at most one contiguous region is kept;
            // otherwise the outer loop regenerates it from scratch.
            if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count <= 1) fine = true;
        }
        return result;
    }
}
