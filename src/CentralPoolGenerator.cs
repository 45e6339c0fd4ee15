/*
 * Builds a level of square Destructible rooms on a Passable grid, then turns every cell within
 * poolRadius of the centre, by CheckDistance, into Flyable. The constructor stores room count,
 * size limits, overlap mode and pool radius. Generate resets the grid, places up to roomNumber
 * rooms one after another, and then carves the pool, which overwrites any room cells inside it.
 * Before each room, a CountDirt reading below a size-based limit wipes the whole grid back to
 * Passable, so later rooms can replace earlier ones.
 */
using UnityEngine;

public class CentralPoolGenerator : GeneratorBase
{
    private int roomNumber;
    private int maxRoomSize;
    private int minRoomSize;
    private int poolRadius;
    private bool roomOverlap;
    public CentralPoolGenerator( int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap, int _poolRadius )
    {
        roomNumber = _roomNumber;
        maxRoomSize = _maxRoomSize;
        minRoomSize = _minRoomSize;

        if( maxRoomSize < 2 ) //--- must be atleast 2x2
        {
            maxRoomSize = 2;
        }

        roomOverlap = _roomOverlap;
        poolRadius = _poolRadius;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    // Create a succession of squares in the maze space.  
    public override GridPos Generate( GridLevel _gridLevel )
    {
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

        //--- make sure rooms don't occupy more that 50% (each)
        System.Collections.Generic.List<Vector3> roomCheckList = new System.Collections.Generic.List<Vector3>();
        int excessLand = 999;

        // This is float division, floored: an 8 by 8 grid gives 64 / 2.1 = 30.47, so 30.
        int maxRooms = Mathf.FloorToInt( ( xBlocks * yBlocks ) / 2.1f );

        //--- Reserve more passable space for larger levels.
        if( xBlocks > 10 && yBlocks > 10 )
        {
            // Applies only when both sides exceed 10; a 20 by 20 grid gives 400 / 5 = 80.
            maxRooms = Mathf.FloorToInt( ( xBlocks * yBlocks ) / 5f );
        }
        for( int i = 0; i < roomNumber; i++ )
        {
            // CountDirt is read again before every room, so the check sees all rooms placed so
            // far.
            excessLand = gridLevel.CountDirt();

            //--- if new room will exceed 50%..
            if( excessLand < maxRooms )
            {
                //--- remove 50%
                for( int x = 0; x < xBlocks; x++ )
                {
                    // Both loops cover the whole grid, so every room placed before this point is
                    // wiped.
                    for( int y = 0; y < yBlocks; y++ )
                    {
                        GridPos gp = new GridPos( x, y );
                        gridLevel.SetGridFlags( gp, GridFlags.Passable );
                    }
                }
            }

            //--- Choose random width, height, and location for new room...
            int roomX, roomY;
            // The upper bound is maxRoomSize + 1 because integer Range excludes it; with sizes 2
            // and 4, wh is 2, 3 or 4.
            int wh = Random.Range( minRoomSize, maxRoomSize + 1 );

            // roomX runs from 0 to xBlocks - wh, so the square always fits; with 12 blocks and wh
            // = 4 it is 0 to 8, and the room reaches column 11.
            roomX = Random.Range( 0, 1 + xBlocks - wh );
            roomY = Random.Range( 0, 1 + yBlocks - wh );

            //--- No overlapping of rooms
            if( !roomOverlap )
            {
                bool interupt = true;
                // There are at most 150 attempts; if none finds a free spot, this room is skipped
                // and the outer loop moves on.
                int iterator = 150;
                //--- Check against existing Rooms, until a vacant place is found.
                while( interupt && iterator > 0 )
                {
                    iterator--;
                    interupt = false;

                    // The checked window runs from roomX to roomX + wh inclusive, one cell past
                    // the room on the high-x and high-y sides only. A new room can therefore sit
                    // directly against an older one on its low sides but keeps a one-cell gap on
                    // its high sides.
                    for( int rx = roomX; rx < roomX + wh + 1; rx++ )
                    {
                        for( int ry = roomY; ry < roomY + wh + 1; ry++ )
                        {

                            if( gridLevel.InBounds( new GridPos( rx, ry ) ) )
                            {
                                if( ( gridLevel.GetGridFlags( new GridPos( rx, ry ) ) & GridFlags.Destructible ) > 0 )
                                {
                                    interupt = true;
                                }
                            }
                        }
                    }

                    if( interupt == false )
                    {
                        //--- Place new room
                        iterator = 0;
                        GridPos gp = new GridPos();
                        for( int x = roomX; x < roomX + wh; x++ )
                        {
                            for( int y = roomY; y < roomY + wh; y++ )
                            {
                                gp.x = x;
                                gp.y = y;
                                // leaveCorners starts true for every cell and can turn false only
                                // at the four corner cells.
                                bool leaveCorners = true;
                                //--- If on edge of room..
                                if( x == roomX || x == roomX + wh - 1 )
                                {
                                    //--- .. and in a corner..
                                    if( y == roomY || y == roomY + wh - 1 )
                                    {
                                        //--- then 50% chance of removing each corner
                                        if( Random.Range( 0, 2 ) == 1 )
                                        {
                                            leaveCorners = false;
                                        }
                                    }
                                }
                                if( leaveCorners )
                                {
                                    gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Destructible );
                                }
                            }
                        }
                    }
                    else //--- Didn't fit, so pick a new random spot and try again.
                    {
                        wh = Random.Range( minRoomSize, maxRoomSize + 1 );

                        // Retries draw from 1 to xBlocks - wh - 1, so a retried room never touches
                        // column 0 or the last column; with 12 blocks and wh = 4 the range is 1 to
                        // 7.
                        roomX = Random.Range( 1, xBlocks - wh );
                        roomY = Random.Range( 1, yBlocks - wh );
                    }
                }
            }
            else //--- Overlap OK
            {
                GridPos gp = new GridPos();
                // The one-cell ring is cleared to Passable first, in bounds only, so any older
                // room overlapping the ring is cut back before the new square is filled.
                for( int x = roomX - 1; x < roomX + wh + 1; x++ )//--- Expanded by One for non-overlap checking
                {
                    for( int y = roomY - 1; y < roomY + wh + 1; y++ )//--- Expanded by One for non-overlap checking
                    {
                        gp.x = x;
                        gp.y = y;
                        if( gridLevel.InBounds( gp ) )
                        {
                            gridLevel.SetGridFlags( gp, GridFlags.Passable );
                        }
                    }
                }
                // No bounds check is needed here because roomX and roomY were drawn so the square
                // fits.
                for( int x = roomX; x < roomX + wh; x++ )
                {
                    for( int y = roomY; y < roomY + wh; y++ )
                    {
                        gp.x = x;
                        gp.y = y;
                        gridLevel.SetGridFlags( gp, GridFlags.Destructible );
                    }
                }
            }
        }

        // Clear out the water
        GridPos poolPos = new GridPos( xBlocks / 2, yBlocks / 2 ); //--- Round down center
        GridPos checkPos = new GridPos();
        for( int x = 0; x < xBlocks; x++ )
        {
            for( int y = 0; y < yBlocks; y++ )
            {
                checkPos.x = x;
                checkPos.y = y;

                // Cells within the radius become Flyable whatever they held before, room or
                // Passable.
                if( gridLevel.CheckDistance( poolPos, checkPos ) <= poolRadius )
                {
                    gridLevel.SetGridFlags( checkPos, GridFlags.Flyable );
                }
            }
        }

        // The base position is returned untouched.
        return exitPos;
    }
}
