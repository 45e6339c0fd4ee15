/*
 * Carves an 11 by 11 maze by depth-first backtracking. Rooms sit on odd coordinates (1, 3, 5, 7,
 * 9); each step jumps two cells and opens the wall cell between. Each room remembers the room it
 * was entered from, so a dead end walks back. The walk starts at (1,1) and ends when that start
 * room itself becomes a dead end, by which point every room has been reached. Open cells are then
 * flagged passable, and a 3 by 3 centre clearing can optionally replace (1,1) as the returned
 * start.
 */
using System;
using UnityEngine;
public class JehoraLabyrinthGenerator : GeneratorBase
{
    private struct LabyrinthPos
    {
        /// <summary>
        /// True once the cell is a room or an opened wall; only these become passable.
        /// </summary>
        public bool open;

        /// <summary>
        /// Next direction to try: 0 is y minus 2, 1 is x plus 2, 2 is y plus 2, 3 is x minus 2.
        /// </summary>
        public int direction;

        /// <summary>
        /// Room this one was entered from; the start room points to itself.
        /// </summary>
        public int originX;

        public int originY;
    }
    private bool centrePoint;
    public JehoraLabyrinthGenerator(bool _centrePoint)
    {
        this.centrePoint = _centrePoint;
        this.xBlocks = 11;
        this.yBlocks = 11;
    }
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is discarded; the start is fixed at (1,1) below.
        GridPos result = base.Generate(_gridLevel);
        this.gridLevel.ResetGrid();
        JehoraLabyrinthGenerator.LabyrinthPos[,] cells = new JehoraLabyrinthGenerator.LabyrinthPos[this.xBlocks, this.yBlocks];
        result = new GridPos(1, 1);
        GridPos current = new GridPos(result.x, result.y);
        cells[current.x, current.y].originX = current.x;
        cells[current.x, current.y].originY = current.y;
        cells[current.x, current.y].open = true;
        cells[current.x, current.y].direction = UnityEngine.Random.Range(0, 4);
        bool finished = false;
        while (!finished)
        {
            bool deadEnd = true;
            // A room is a dead end when no unopened room lies two cells away inside the grid. The
            // guards keep probes on 1 to 9; for example, x = 9 has no right neighbour because 9 <
            // 9 fails.
            if (current.x > 1 && !cells[current.x - 2, current.y].open)
            {
                deadEnd = false;
            }
            if (current.x < this.xBlocks - 2 && !cells[current.x + 2, current.y].open)
            {
                deadEnd = false;
            }
            if (current.y > 1 && !cells[current.x, current.y - 2].open)
            {
                deadEnd = false;
            }
            if (current.y < this.yBlocks - 2 && !cells[current.x, current.y + 2].open)
            {
                deadEnd = false;
            }
            if (deadEnd)
            {
                JehoraLabyrinthGenerator.LabyrinthPos labyrinthPos = cells[current.x, current.y];
                // Backtracking from the start room finds its origin equal to itself, which ends
                // the loop.
                if (labyrinthPos.originX == current.x && labyrinthPos.originY == current.y)
                {
                    finished = true;
                }
                current.x = labyrinthPos.originX;
                current.y = labyrinthPos.originY;
            }
            else
            {
                int targetX = -1;
                int targetY = -1;
                switch (cells[current.x, current.y].direction)
                {
                    case 0:
                        targetX = current.x;
                        targetY = current.y - 2;
                        break;
                    case 1:
                        targetX = current.x + 2;
                        targetY = current.y;
                        break;
                    case 2:
                        targetX = current.x;
                        targetY = current.y + 2;
                        break;
                    case 3:
                        targetX = current.x - 2;
                        targetY = current.y;
                        break;
                }
                bool canMove = false;
                // A target outside the grid, or one already opened, blocks this direction.
                if (targetX > -1 && targetX < this.xBlocks && targetY > -1 && targetY < this.yBlocks && !cells[targetX, targetY].open)
                {
                    canMove = true;
                }
                if (canMove)
                {
                    switch (cells[current.x, current.y].direction)
                    {
                        case 0:
                            cells[current.x, current.y - 1].open = true;
                            break;
                        case 1:
                            cells[current.x + 1, current.y].open = true;
                            break;
                        case 2:
                            cells[current.x, current.y + 1].open = true;
                            break;
                        case 3:
                            cells[current.x - 1, current.y].open = true;
                            break;
                    }
                    cells[targetX, targetY].originX = current.x;
                    cells[targetX, targetY].originY = current.y;
                    current.x = targetX;
                    current.y = targetY;
                    cells[current.x, current.y].open = true;
                    cells[current.x, current.y].direction = UnityEngine.Random.Range(0, 4);
                }
                else
                {
                    // Turning through the four directions in order must find a free one, because
                    // the dead-end check above has already shown that one exists.
                    cells[current.x, current.y].direction++;
                    if (cells[current.x, current.y].direction > 3)
                    {
                        cells[current.x, current.y].direction = 0;
                    }
                }
            }
        }
        // Cells never opened, including the outer border and every cell with both coordinates
        // even, are not flagged here.
        for (int i = 0; i < this.xBlocks; i++)
        {
            for (int j = 0; j < this.yBlocks; j++)
            {
                GridPos cellPos = new GridPos(i, j);
                if (cells[i, j].open)
                {
                    this.gridLevel.SetGridFlags(cellPos, GridFlags.Passable);
                }
            }
        }
        if (this.centrePoint)
        {
            // With a start of (1,1) this is (5,5), the centre room of the 11x11 grid; the 3x3
            // opened around it then covers 4..6.
            int centreX = this.xBlocks / 2 - 1 + result.x % 2;
            int centreY = this.yBlocks / 2 - 1 + result.y % 2;
            result = new GridPos(centreX, centreY);
            // Opening the whole 3 by 3 block makes the centre room's four wall cells and corners
            // passable, whatever paths the maze chose.
            for (int k = centreX - 1; k < centreX + 2; k++)
            {
                for (int l = centreY - 1; l < centreY + 2; l++)
                {
                    GridPos centrePos = new GridPos(k, l);
                    this.gridLevel.SetGridFlags(centrePos, GridFlags.Passable);
                }
            }
        }
        return result;
    }
}
