/// <summary>
/// Lays out a fixed 8 by 8 puzzle map in place of a random one. Generate lets the base generator
/// run, resets the grid, then sets every cell by hand. Passable cells form an L-shaped corridor
/// along row 6 from x = 1 to 6 and up column 6 from y = 6 to 1. The other 53 cells are
/// destructible, and the method returns (1, 6), the west end of the corridor, as the start.
/// </summary>
public class StartPuzzleGenerator01:GeneratorBase
{
    public StartPuzzleGenerator01()
    {
        // Both block counts are 8, matching the coordinates 0 to 7 that Generate writes.
        this.xBlocks = 8;
        this.yBlocks = 8;

    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call still runs first, but the position it returns is discarded on the next
        // line, and the grid is reset before the fixed layout is written.
        GridPos startPos = base.Generate(_gridLevel);

        // (1, 6) is the west end of the row 6 corridor, so its only passable neighbour is (2, 6).
        startPos = new GridPos(1, 6);

        // Works on the gridLevel field, not the _gridLevel parameter, for the reset and for every
        // cell set below.
        gridLevel.ResetGrid();

        // Row y = 0 is destructible in all eight columns, closing the edge beyond the corridor's
        // far end at (6, 1).
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
        // In rows 1 to 5, x = 6 is the only passable cell, forming the vertical arm of the
        // corridor.
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Destructible);
        // The enemy spawns at (6, 2), (6, 5) and (6, 1) in StartPuzzleDungeon01 and
        // StartPuzzleDungeon02 depend on these column 6 cells being passable.
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
        // Row 6 is passable from x = 1 to 6. With column 6, this gives 6 + 6 - 1 = 11 passable
        // cells, since (6, 6) belongs to both arms.
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);  
        gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Destructible);

        // Row 7 is destructible throughout, like row 0 and columns 0 and 7, so the corridor is
        // walled on every side.
        gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);

        // Callers always get this hard-coded start, never the position base.Generate chose.
        return startPos;
    }
}
