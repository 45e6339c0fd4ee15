using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Carves rooms and corridors into the top-left quadrant, then mirrors that quadrant into the other
/// three, so the finished grid is symmetric on both axes.
/// </summary>
public class SymmetryGenerator : GeneratorBase {
	private int minRoomSize;
	private int maxRoomSize;
	private bool roomOverlap;
	private bool inverse;
	
	public SymmetryGenerator( int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap = false, bool _inverse = false ) {
		minRoomSize = _minRoomSize;
		maxRoomSize = _maxRoomSize;
		roomOverlap = _roomOverlap;
		inverse = _inverse;
		
		xBlocks = _xBlocks;
		yBlocks = _yBlocks; 

	}
	
	/// <summary>
	/// Returns the last cell, scanning x then y, whose whole 3x3 neighbourhood is in bounds and
	/// passable; if none qualifies, the base class start position is kept.
	/// </summary>
	public override GridPos Generate( GridLevel _gridLevel ) {
		GridPos startingPosition = base.Generate( _gridLevel );
		
		gridLevel.ResetGrid();
	
		List<Vector3> corridorCoordinates = new List<Vector3>();
	
		
		int lastDirt = 1;
		// Integer product first, then float division: a 40x30 grid gives 1200 / 2.1 = 571.4,
		// floored to 571 dirt cells.
		int goalDirt = Mathf.FloorToInt( xBlocks*yBlocks /2.1f );
		Debug.Log( goalDirt );
		while( gridLevel.CountDirt() < goalDirt ) {
			//dirtcount is not changing, try new settings
			if( lastDirt == gridLevel.CountDirt() ) {
				gridLevel.ResetGrid();
			}
			lastDirt = gridLevel.CountDirt();
			
			
			int roomTopLeftX, roomTopLeftY;
			// The int overload of Random.Range excludes its upper bound, hence the +1 to make
			// maxRoomSize reachable.
			int roomSize = Random.Range( minRoomSize, maxRoomSize+1 );
			roomTopLeftX = Random.Range( 1, xBlocks/2-roomSize );
			roomTopLeftY = Random.Range( 1, yBlocks/2-roomSize );
		
			if( !roomOverlap ) {
				bool hasOverlap = true;
				// Caps placement attempts at 150; if every attempt overlaps, this pass places no
				// room.
				int safeTest = 150;
				while( hasOverlap && safeTest > 0 ) {
					safeTest--;
					hasOverlap = false;
					// Scans one extra cell on every side, so a placed room never touches an
					// existing open cell.
					for( int x = roomTopLeftX-1; x < roomTopLeftX+roomSize+1; x++ ) {
						for( int y = roomTopLeftY-1; y < roomTopLeftY+roomSize+1; y++ ) {
							if( !gridLevel.IsWall( x, y ) ) {
								hasOverlap = true;
							}
						}
					}

					if( !hasOverlap ) {
						// Zeroing the counter ends the retry loop once the room is carved.
						safeTest = 0;
						GridPos pos = new GridPos();
						for( int x = roomTopLeftX; x < roomTopLeftX+roomSize; x++ ) {
							for( int y = roomTopLeftY; y < roomTopLeftY+roomSize; y++ ) {
								pos.x = x;
								pos.y = y;
								gridLevel.SetGridFlags( pos, GridFlags.Passable );
							}
						}							
					} else {
						roomSize = Random.Range( minRoomSize, maxRoomSize+1 );
						roomTopLeftX = Random.Range( 1, xBlocks-roomSize );
						roomTopLeftY = Random.Range( 1, yBlocks-roomSize );
					}
				}
			} else {
				GridPos pos = new GridPos();
				for( int x = roomTopLeftX; x < roomTopLeftX+roomSize; x++ ) {
					for( int y = roomTopLeftY; y < roomTopLeftY+roomSize; y++ ) {
						pos.x = x;
						pos.y = y;
						gridLevel.SetGridFlags( pos, GridFlags.Passable );
					}
				}					
			}
			
			
			// Halving and doubling rounds down to an even coordinate, e.g. 7 becomes 6.
			roomTopLeftX = (Random.Range( roomTopLeftX+1, roomTopLeftX+roomSize )/2)*2; //random communication spot
			roomTopLeftY = (Random.Range( roomTopLeftY+1, roomTopLeftY+roomSize )/2)*2;


			
			//make corridors
			GridPos corridorSpot = new GridPos( roomTopLeftX, roomTopLeftY );
			// Spots at x 10 or more dig toward x 0; nearer spots dig toward increasing x.
			if( corridorSpot.x >= 10 ) {
				MakeCorridor( corridorSpot, -1, 0 );
			}
			if( corridorSpot.x < 10 ) {
				MakeCorridor( corridorSpot, 1, 0 );
				bool doInverse = false;
				for( int x = 0; x < corridorSpot.x; x++ ) {
					if( ((int)gridLevel.GetGridFlags( new GridPos( x, corridorSpot.y ) ) | (int)GridFlags.Destructible) > 0 ) {
						doInverse = true;
					}
				}
				if( doInverse && !inverse ) {
					MakeCorridor( corridorSpot, -1, 0 );
				}
			}
			if( corridorSpot.y >= 10 ) {
				MakeCorridor( corridorSpot, 0, -1 );
			}
			if( corridorSpot.y < 10 ) {
				MakeCorridor( corridorSpot, 0, 1 );
				bool doInverse = false;
				for( int y = 0; y < corridorSpot.y; y++ ) {
					if( ((int)gridLevel.GetGridFlags( new GridPos( corridorSpot.x, y) ) | (int)GridFlags.Destructible ) > 0 ) {
						doInverse = true;
					}
				}	
				if( doInverse && !inverse ) {
					MakeCorridor( corridorSpot, 0, -1 );
				}
			}
			
		}
		
		
		//make symmetries
		for( int x = 0; x < (xBlocks/2); x++ ) {
			for( int y = 0; y < (yBlocks/2); y++ ) {
				GridPos pos = new GridPos( x,y );
				gridLevel.SetGridFlags( new GridPos( xBlocks-1-x,y ), gridLevel.GetGridFlags( pos ) );
				gridLevel.SetGridFlags( new GridPos( xBlocks-1-x,yBlocks-1-y ), gridLevel.GetGridFlags( pos ) );
				gridLevel.SetGridFlags( new GridPos( x,yBlocks-1-y ), gridLevel.GetGridFlags( pos ) );
			}
		}
		
		//inverse
		if( inverse ) {
			for(int x = 0; x < xBlocks; x++ ) { //inverse all passability
				for( int y = 0; y < yBlocks; y++ ) {
					// Cells with the Destructible bit become Passable and every other cell becomes
					// Destructible.
					if( ((int)gridLevel.GetGridFlags( new GridPos( x, y ) ) & (int)GridFlags.Destructible) > 0 ) {
						gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Passable );
					} else {
						gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Destructible );
					}						
				}
			}
			// Every third row, starting at 0, is forced open after the inversion.
			for( int y = 0; y < yBlocks; y += 3 ) { //pave the roads
				for( int x = 0; x < xBlocks; x++ ) {
					gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Passable );
				}
			}
			// Opens the two centre columns, e.g. 19 and 20 when xBlocks is 40.
			for( int x = xBlocks/2-1; x <= xBlocks/2; x++ ) { //pave the roads
				for( int y = 0; y < yBlocks; y++ ) {
					gridLevel.SetGridFlags( new GridPos( x, y ), GridFlags.Passable );	
				}	
			}
		}

		
		
		//use the last suitable starting position
		for( int x = 0; x < xBlocks; x++ ) {
			for( int y = 0; y < yBlocks; y++ ) {
				if( SuitableStartPos( new GridPos( x, y ) ) ) {
					startingPosition = new GridPos( x, y );
				}
			}
		}
		
		return startingPosition;
	}


	private bool SuitableStartPos( GridPos _pos ) {
		bool valid = true;
		
		for( int x = _pos.x-1; x <= _pos.x+1; x++ ) {
			for( int y = _pos.y-1; y <= _pos.y+1; y++ ) {
				GridPos p = new GridPos( x, y );
				// An out-of-bounds neighbour disqualifies the cell, so border cells can never be
				// chosen.
				if( !gridLevel.InBounds( p ) ) {
					valid = false;
				}
				if( gridLevel.InBounds( p ) && (gridLevel.GetGridFlags( p ) & GridFlags.Passable) == 0 ) {
					valid = false;
				}
					
			}
		}
		
		return valid;
	}


}
