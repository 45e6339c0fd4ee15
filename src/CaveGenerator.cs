/*
 * Fills a 20 by 20 grid with cave terrain. Generate clears the grid and sets every cell Passable,
 * then tiles it with 4 by 4 chunks, each picked by ApplyChunk from ten fixed layouts. A pass of
 * 180 random picks then changes single cells based on their four side neighbours. Every step
 * writes straight into the gridLevel field through SetGridFlags, so each later step sees, and can
 * override, what the earlier ones wrote. The position returned by base.Generate comes back
 * unchanged.
 */
using UnityEngine;

public class CaveGenerator : GeneratorBase
{

    /// <summary>
    /// Every loop in Generate is driven by these sizes; 20 is a multiple of 4, so the chunk loop
    /// covers the grid exactly with 25 chunks.
    /// </summary>
    public CaveGenerator()
    {
        xBlocks = 20;
        yBlocks = 20;
    }


    /// <summary>
    /// Writes one randomly chosen 4 by 4 layout into the cells from (xBase, yBase) to (xBase + 3,
    /// yBase + 3), replacing whatever flags they held. There is no bounds check here, so callers
    /// must pass bases that leave room for four columns and four rows.
    /// </summary>
    void ApplyChunk(int xBase, int yBase)
    {
        //--- Pick a random chunk arrangment.
        int i = UnityEngine.Random.Range( 0, 10 );
        // The integer overload of Random.Range excludes its upper bound, so i is 0 to 9 and always
        // hits one of the ten cases. Every case first fills all 16 cells, so no cell keeps the
        // enum's zero default.
        GridFlags[ , ] flags = new GridFlags[ 4, 4 ];

        switch( i )
        {
            // Solid Destructible block with a Passable row at y = 2 that ends in an exit at (2,
            // 2), three Flyable cells in column 2, and three Passable cells in column 3.
            case 0:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Destructible;
                    }
                }

                flags[ 0, 2 ] = GridFlags.Passable;
                flags[ 1, 2 ] = GridFlags.Passable;

                flags[ 2, 2 ] = GridFlags.Passable | GridFlags.Exit;

                flags[ 2, 0 ] = GridFlags.Flyable;
                flags[ 2, 1 ] = GridFlags.Flyable;
                flags[ 2, 3 ] = GridFlags.Flyable;

                flags[ 3, 3 ] = GridFlags.Passable;
                flags[ 3, 1 ] = GridFlags.Passable;
                flags[ 3, 0 ] = GridFlags.Passable;
                break;

            // Open Flyable area with six scattered Passable cells and no exit.
            case 1:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Flyable;
                    }
                }

                flags[ 0, 2 ] = GridFlags.Passable;
                flags[ 1, 2 ] = GridFlags.Passable;
                flags[ 2, 2 ] = GridFlags.Passable;
                flags[ 3, 3 ] = GridFlags.Passable;
                flags[ 3, 0 ] = GridFlags.Passable;
                flags[ 2, 1 ] = GridFlags.Passable;
                break;

            // Destructible block with a winding seven-cell Passable path and no exit.
            case 2:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Destructible;
                    }
                }

                flags[ 0, 2 ] = GridFlags.Passable;
                flags[ 1, 3 ] = GridFlags.Passable;
                flags[ 2, 3 ] = GridFlags.Passable;
                flags[ 3, 3 ] = GridFlags.Passable;
                flags[ 3, 0 ] = GridFlags.Passable;
                flags[ 2, 1 ] = GridFlags.Passable;
                flags[ 1, 2 ] = GridFlags.Passable;
                break;

            // Passable ring around a 2 by 2 Flyable centre at x and y 1 to 2.
            case 3:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                for( int x = 1; x < 3; x++ )
                {
                    for( int y = 1; y < 3; y++ )
                    {
                        flags[ x, y ] = GridFlags.Flyable;
                    }
                }

                break;

            // Same ring as case 3, but the 2 by 2 centre is Destructible.
            case 4:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                for( int x = 1; x < 3; x++ )
                {
                    for( int y = 1; y < 3; y++ )
                    {
                        flags[ x, y ] = GridFlags.Destructible;
                    }
                }

                break;

            // The eight non-corner edge cells turn Destructible, which leaves the four corners and
            // the 2 by 2 centre Passable.
            case 5:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                flags[ 0, 1 ] = GridFlags.Destructible;
                flags[ 0, 2 ] = GridFlags.Destructible;
                flags[ 1, 3 ] = GridFlags.Destructible;
                flags[ 2, 3 ] = GridFlags.Destructible;
                flags[ 1, 0 ] = GridFlags.Destructible;
                flags[ 2, 0 ] = GridFlags.Destructible;
                flags[ 3, 1 ] = GridFlags.Destructible;
                flags[ 3, 2 ] = GridFlags.Destructible;
                break;

            // Flyable base with seven Passable exit cells, four of them on the (0, 0) to (3, 3)
            // diagonal.
            case 6:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Flyable;
                    }
                }

                flags[ 0, 0 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 1, 1 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 2, 2 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 3, 3 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 0, 2 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 2, 0 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 3, 0 ] = GridFlags.Passable | GridFlags.Exit;
                break;

            // Mostly Passable, with three single Destructible cells.
            case 7:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                flags[ 0, 1 ] = GridFlags.Destructible;
                flags[ 2, 1 ] = GridFlags.Destructible;
                flags[ 1, 3 ] = GridFlags.Destructible;
                break;
            // Mostly Passable, with four Flyable cells and one Passable exit at (1, 1).
            case 8:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                flags[ 0, 1 ] = GridFlags.Flyable;
                flags[ 1, 1 ] = GridFlags.Passable | GridFlags.Exit;
                flags[ 2, 1 ] = GridFlags.Flyable;

                flags[ 2, 2 ] = GridFlags.Flyable;
                flags[ 3, 2 ] = GridFlags.Flyable;
                break;
            // Destructible wedge in the (0, 0) corner made of the six cells where x + y is at most
            // 2.
            case 9:
                for( int x = 0; x < 4; x++ )
                {
                    for( int y = 0; y < 4; y++ )
                    {
                        flags[ x, y ] = GridFlags.Passable;
                    }
                }

                flags[ 0, 0 ] = GridFlags.Destructible;
                flags[ 0, 1 ] = GridFlags.Destructible;
                flags[ 1, 0 ] = GridFlags.Destructible;

                flags[ 0, 2 ] = GridFlags.Destructible;
                flags[ 2, 0 ] = GridFlags.Destructible;

                flags[ 1, 1 ] = GridFlags.Destructible;
                break;
        }

        //--- Apply the chunk

        for( int x = 0; x < 4; x++ )
        {
            for( int y = 0; y < 4; y++ )
            {
                // Layout cell (x, y) lands at (xBase + x, yBase + y); with xBase = 16 the columns
                // written are 16 to 19, the last four of a 20-wide grid.
                gridLevel.SetGridFlags( new GridPos( xBase + x, yBase + y ), flags[ x, y ] );
            }
        }
    }

    public override GridPos Generate( GridLevel _gridLevel )
    {
        // The result is kept only to be returned at the end; all later work goes through the
        // gridLevel field, not _gridLevel.
        GridPos exitPos = base.Generate( _gridLevel );

        gridLevel.ResetGrid();

        //--- Make all blocks passable by default.
        for( int x = 0; x < xBlocks; x++ )
        {
            for( int y = 0; y < yBlocks; y++ )
            {
                GridPos gp = new GridPos( x, y );
                gridLevel.SetGridFlags( gp, GridFlags.Passable );
            }
        }

        //--- Iterate by 4s  to create 4x4 blocks of unique spaces.
        for( int x = 0; x < xBlocks; x += 4 )
        {
            // Bases step by 4 and stop before the grid size, so with 20 they are 0, 4, 8, 12 and
            // 16 on each axis. Each chunk overwrites the Passable fill beneath it.
            for( int y = 0; y < yBlocks; y += 4 )
            {
                ApplyChunk( x, y );
            }
        }

        //--- Sprinkle some destructibles
        for( int i = 0; i < 180; i++ )
        {
            // Integer Range again excludes the maximum, so x and y are 0 to 19 here. Picks are
            // independent: a cell can be chosen more than once, and each pick sees the changes
            // made by earlier ones.
            int x = UnityEngine.Random.Range( 0, xBlocks );
            int y = UnityEngine.Random.Range( 0, yBlocks );

            // Only the four side neighbours count, and a neighbour outside the grid is skipped
            // rather than treated as blocked. At (0, 5), for example, only (1, 5), (0, 4) and (0,
            // 6) decide. Each test reads the Passable bit alone, so a Passable exit counts as
            // open.
            bool surroundingPassable = true;
            if( ( gridLevel.InBounds( x - 1, y ) ) && ( ( gridLevel.GetGridFlags( new GridPos( x - 1, y ) ) & GridFlags.Passable ) == 0 ) )
            {
                surroundingPassable = false;
            }
            if( ( gridLevel.InBounds( x + 1, y ) ) && ( ( gridLevel.GetGridFlags( new GridPos( x + 1, y ) ) & GridFlags.Passable ) == 0 ) )
            {
                surroundingPassable = false;
            }
            if( ( gridLevel.InBounds( x, y - 1 ) ) && ( ( gridLevel.GetGridFlags( new GridPos( x, y - 1 ) ) & GridFlags.Passable ) == 0 ) )
            {
                surroundingPassable = false;
            }
            if( ( gridLevel.InBounds( x, y + 1 ) ) && ( ( gridLevel.GetGridFlags( new GridPos( x, y + 1 ) ) & GridFlags.Passable ) == 0 ) )
            {
                surroundingPassable = false;
            }

            // The cell becomes plain Destructible, and all its other flags are dropped, including
            // Passable and Exit.
            if( surroundingPassable )
            {
                gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Destructible ); //--- Cracked.
            }
            else
            {
                // A cell with the Destructible bit opens to Flyable. A cell that matches neither
                // branch, such as a plain Passable or Flyable one, is left as it is.
                if( ( gridLevel.GetGridFlags( new GridPos( x, y ) ) & GridFlags.Destructible ) > 0 )
                {
                    gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Flyable );
                }
                else if( ( gridLevel.GetGridFlags( new GridPos( x, y ) ) & GridFlags.Exit ) > 0 && ( gridLevel.GetGridFlags( new GridPos( x, y ) ) & GridFlags.Passable ) == 0 )
                {
                    gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Destructible );
                }
            }
        }


        // Nothing in this method moves or changes the position returned by the base.
        return exitPos;
    }
}
