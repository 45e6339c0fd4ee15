/*
 * Carves a maze by randomised depth-first search over cells two apart, starting from the grid
 * centre, and marks every carved cell Passable. Four workers begin at the same cell and take
 * turns, sharing the label array, so a node opened by one is never entered by another; each step
 * opens a wall and the next node, turns the worker right, or backtracks it to the node it came
 * from. When centrePoint is set, a 3 by 3 square near (10, 10) is also opened and becomes the
 * returned position.
 */
using System;
using System.Linq;
using UnityEngine;

public class LabyrinthGenerator : GeneratorBase
{
    bool centrePoint;
    /// <summary>
    /// Per-cell maze state: whether it is open, the direction to try next, and the node it was
    /// reached from; the start cell is its own origin.
    /// </summary>
    struct LabyrinthPos
    {
        public bool open;
        public int direction;
        public int originX;
        public int originY;
    }

    public LabyrinthGenerator(bool _centrePoint)
    {
        centrePoint = _centrePoint;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);
        gridLevel.ResetGrid();

        LabyrinthPos[,] label = new LabyrinthPos[xBlocks, yBlocks];

        // Both axes use integer division, so 21 blocks give a start of 10; maze nodes then keep
        // the start's parity, here even coordinates.
        int startX = Mathf.FloorToInt(xBlocks / 2);

        int startY = Mathf.FloorToInt(yBlocks / 2);

        retVal = new GridPos(startX, startY);

        GridPos[] workers = new GridPos[4];
        workers[0] = new GridPos(retVal.x, retVal.y);
        workers[1] = new GridPos(retVal.x, retVal.y);
        workers[2] = new GridPos(retVal.x, retVal.y);
        workers[3] = new GridPos(retVal.x, retVal.y);

        label[workers[0].x, workers[0].y].originX = workers[0].x;
        label[workers[0].x, workers[0].y].originY = workers[0].y;
        label[workers[0].x, workers[0].y].open = true;
        // Only the start cell is set up here; every other node gets its origin and random
        // direction when a worker first enters it.
        label[workers[0].x, workers[0].y].direction = UnityEngine.Random.Range(0, 4);

        // maze complete
        int workersDone = 0;
        int currentWorker = 0;
        while (workersDone < 4)
        {
            // cycle through workers
            currentWorker++;
            // currentWorker is incremented before use, so the first pass runs workers 1 to 3 and
            // later passes 0 to 3; workersDone resets at each wrap, so the loop ends only when all
            // four report done within one pass.
            if (currentWorker == 4)
            {
                // restart after 4 steps
                workersDone = 0;
                currentWorker = 0;
            }

            // Checks the nodes two cells away in each direction, skipping any outside the grid: x
            // > 1 keeps x - 2 at 0 or more, and x < xBlocks - 2 keeps x + 2 inside.
            bool allAdjacent = true; // assume worker is adjacent to own grid node and all four neighbours
                                        // check to see if worker is adjacent
                                        // is the worker adjacent to a node already on the maze?
            if (workers[currentWorker].x > 1)
                if (!label[workers[currentWorker].x - 2, workers[currentWorker].y].open)
                    allAdjacent = false;
            if (workers[currentWorker].x < xBlocks - 2)
                if (!label[workers[currentWorker].x + 2, workers[currentWorker].y].open)
                    allAdjacent = false;
            if (workers[currentWorker].y > 1)
                if (!label[workers[currentWorker].x, workers[currentWorker].y - 2].open)
                    allAdjacent = false;
            if (workers[currentWorker].y < yBlocks - 2)
                if (!label[workers[currentWorker].x, workers[currentWorker].y + 2].open)
                    allAdjacent = false;

            if (allAdjacent)
            { // then return worker to previously laid node
                LabyrinthPos currentLabel = label[workers[currentWorker].x, workers[currentWorker].y];
                // Only the start cell is its own origin, so done is counted only once a worker has
                // backtracked all the way home, where it then stays.
                if ((currentLabel.originX == workers[currentWorker].x) && (currentLabel.originY == workers[currentWorker].y))
                    workersDone++; // worker is back to where it befan on its own

                // backtrack
                workers[currentWorker].x = currentLabel.originX;
                workers[currentWorker].y = currentLabel.originY;

            }
            else
            { // there are some squares around worker that lead to new territory
                int chosenDirectionX = -1;
                int chosenDirectionY = -1;

                switch (label[workers[currentWorker].x, workers[currentWorker].y].direction)
                {
                    case 0: // North
                        chosenDirectionX = workers[currentWorker].x;
                        chosenDirectionY = workers[currentWorker].y - 2;
                        break;
                    case 1: // East
                        chosenDirectionX = workers[currentWorker].x + 2;
                        chosenDirectionY = workers[currentWorker].y;
                        break;
                    case 2: // South
                        chosenDirectionX = workers[currentWorker].x;
                        chosenDirectionY = workers[currentWorker].y + 2;
                        break;
                    case 3: //West
                        chosenDirectionX = workers[currentWorker].x - 2;
                        chosenDirectionY = workers[currentWorker].y;
                        break;

                }
                bool isValidDirection = false;
                // A move is valid only when the target node is inside the grid and not yet open.
                if (chosenDirectionX > -1 && chosenDirectionX < xBlocks &&
                    chosenDirectionY > -1 && chosenDirectionY < yBlocks)
                {
                    if (!label[chosenDirectionX, chosenDirectionY].open)
                        isValidDirection = true;
                }

                
                if (isValidDirection)
                {
                    // Opens the wall cell between the current node and the target, so the two are
                    // joined in the passable result.
                    switch (label[workers[currentWorker].x, workers[currentWorker].y].direction)
                    {
                        case 0: // North
                            label[workers[currentWorker].x, workers[currentWorker].y - 1].open = true;
                            break;
                        case 1: // East
                            label[workers[currentWorker].x + 1, workers[currentWorker].y].open = true;
                            break;
                        case 2: // South
                            label[workers[currentWorker].x, workers[currentWorker].y + 1].open = true;
                            break;
                        case 3: //West
                            label[workers[currentWorker].x - 1, workers[currentWorker].y].open = true;
                            break;
                    }
                    // if chosen direction is OK, move FORWARD
                    label[chosenDirectionX, chosenDirectionY].originX = workers[currentWorker].x;
                    label[chosenDirectionX, chosenDirectionY].originY = workers[currentWorker].y;
                    workers[currentWorker].x = chosenDirectionX;
                    workers[currentWorker].y = chosenDirectionY;
                    label[workers[currentWorker].x, workers[currentWorker].y].open = true;
                    label[workers[currentWorker].x, workers[currentWorker].y].direction = UnityEngine.Random.Range(0, 4);
                }
                else
                { // else just turn right
                    // Because allAdjacent was false, at least one in-range neighbour is closed, so
                    // at most three right turns reach it.
                    label[workers[currentWorker].x, workers[currentWorker].y].direction = label[workers[currentWorker].x, workers[currentWorker].y].direction + 1;
                    if (label[workers[currentWorker].x, workers[currentWorker].y].direction > 3)
                        label[workers[currentWorker].x, workers[currentWorker].y].direction = 0;
                }
            }
        }

        // Cells never opened are left as ResetGrid set them.
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                GridPos from = new GridPos(x, y);
                if (label[x, y].open)
                {
                    gridLevel.SetGridFlags(from, GridFlags.Passable);
                    
                }
            }
        }

        if (centrePoint)
        {
            // The 10 is fixed; adding the start's parity keeps the square's centre on a node cell.
            // Example: start (10, 10) gives centre (10, 10) and opens x and y 9 to 11; start (7,
            // 7) gives (11, 11) and opens 10 to 12.
            int xPos = 10 + (retVal.x % 2);
            int yPos = 10 + (retVal.y % 2);

            retVal.x = xPos;
            retVal.y = yPos;

            for (int x = xPos - 1; x < xPos +2 ; x++)
            {
                for (int y = yPos - 1; y < yPos + 2; y++)
                {
                    GridPos from = new GridPos(x, y);
                    gridLevel.SetGridFlags(from, GridFlags.Passable);
                }
            }
        }

        return retVal;
    }
}
