/*
 * Carves a maze by backtracking. Starting at block (9,9), it digs passages two cells at a time in
 * random directions. Each new cell records the cell it came from, so the digger can step back at
 * dead ends until it returns to the start. Open cells become passable, then clearNum random walls
 * are opened. The border bands are made flyable, and an optional 3×3 clearing gives the start
 * position. landSides can drop one opposite pair of border bands.
 */
using UnityEngine;

public class EasyMonkLabyrinthGenerator : GeneratorBase {

	/// <summary>
	/// open marks carved cells, and direction is the next direction to try. origin is the cell the
	/// digger came from; only the start cell points at itself.
	/// </summary>
	struct LabyrinthPos {
		public bool open;
		public int direction;
		public int originX;
		public int originY;
	};

	private bool centrePoint;
	private bool landSides;
	private int border;
	private int clearNum;

	public EasyMonkLabyrinthGenerator( bool _centrePoint, int _border, int _clearNum, bool _landSides ) {
		centrePoint = _centrePoint;
		border = _border;
		clearNum = _clearNum;
		landSides = _landSides;
	}

	public override GridPos Generate( GridLevel _gridLevel ) {
		GridPos startPos = base.Generate(_gridLevel);

		gridLevel.ResetGrid();

		LabyrinthPos[ , ] positions = new LabyrinthPos[ xBlocks, yBlocks ];

		// The base's start position is discarded, so digging always begins at (9,9) and positions
		// must be larger than 9 on both axes.
		startPos = new GridPos( 9, 9 );

		//origin position
		GridPos position = new GridPos( startPos.x, startPos.y );
		positions[ position.x, position.y ].originX = position.x;
		positions[ position.x, position.y ].originY = position.y;
		positions[ position.x, position.y ].open = true;

		//initial direction
		positions[ position.x, position.y ].direction = Random.Range( 0, 4 );

		// side 1 leaves out the bands at the low and high x edges, and side 2 those at the low and
		// high y edges. Without landSides, side stays 0 and all four bands are kept.
		int side = 0;
		if (landSides) {
			side = Random.Range( 0, 2 ) + 1;
		}

		// Pre-opening the border cells keeps the digger out of them, because it only moves into
		// cells that are not yet open.
		for (int i = 0; i < border; i++) {
			for (int j = 0; j < 20; j++) {
				if (side != 1) {
					positions[ i, j ].open = true;
				}
				if (side != 2) {
					positions[ j, i ].open = true;
				}
				if (side != 1) {
					positions[ xBlocks - i - 1, j ].open = true;
				}
				if (side != 2) {
					positions[ j, yBlocks - i - 1 ].open = true;
				}
			}
		}

		// builder
		bool exit = false;
		while (!exit)
		{
			// is there anywhere to start digging from this position?
			bool canDig = true;

			// canDig ends true only at a dead end, where every in-bounds cell two steps away is
			// already open; in that case the digger backs up.
			if (position.x > 1 && !(positions[position.x - 2, position.y].open))
			{
				canDig = false;
			}
			if (position.x < xBlocks - 2 && !(positions[position.x + 2, position.y].open))
			{
				canDig = false;
			}
			if (position.y > 1 && !(positions[position.x, position.y - 2].open))
			{
				canDig = false;
			}
			if (position.y < yBlocks - 2 && !(positions[position.x, position.y + 2].open))
			{
				canDig = false;
			}

			if (canDig)
			{
				// back up to where we decided to start digging
				LabyrinthPos testPosition = positions[position.x, position.y];

				// Only the start cell is its own origin, so reaching a dead end there ends the
				// loop.
				if (testPosition.originX == position.x && testPosition.originY == position.y)
				{
					exit = true;
				}

				position.x = testPosition.originX;
				position.y = testPosition.originY;

			}
			else
			{

				int testX = -1;
				int testY = -1;
				// which direction are are we trying to go?
				switch (positions[position.x, position.y].direction)
				{
				case 0:
					testX = position.x;
					testY = position.y - 2;
					break;
				case 1:
					testX = position.x + 2;
					testY = position.y;
					break;
				case 2:
					testX = position.x;
					testY = position.y + 2;
					break;
				case 3:
					testX = position.x - 2;
					testY = position.y;
					break;
				}

				bool go = false;
				// is this a valid direction?
				if (testX > -1 && testX < xBlocks && testY > -1 && testY < yBlocks &&
					(!positions[testX, testY].open))
				{
					go = true;
				}

				if (go)
				{

					// dig the tunnel in that direction
					switch (positions[position.x, position.y].direction)
					{
					case 0:
						positions[position.x, position.y - 1].open = true;
						break;
					case 1:
						positions[position.x + 1, position.y].open = true;
						break;
					case 2:
						positions[position.x, position.y + 1].open = true;
						break;
					case 3:
						positions[position.x - 1, position.y].open = true;
						break;
					}

					// and proceed into the new tile
					positions[testX, testY].originX = position.x;
					positions[testX, testY].originY = position.y;
					position.x = testX;
					position.y = testY;

					positions[position.x, position.y].open = true;

					// new direction
					positions[position.x, position.y].direction = Random.Range(0, 4);

				}
				else
				{
					// try another direction
					positions[position.x, position.y].direction++;
					// Wraps direction 3 round to 0.
					if (positions[position.x, position.y].direction > 3)
					{
						positions[position.x, position.y].direction = 0;
					}
				}
			}
		}

		for (int i = 0; i < xBlocks; i++) {
			for (int j = 0; j < yBlocks; j++) {
				GridPos testPos = new GridPos(i, j);
				if (positions[testPos.x, testPos.y].open) {
					gridLevel.SetGridFlags(testPos, GridFlags.Passable);
				}
			}
		}

		// Each pass re-rolls random blocks until it hits a wall, then makes that cell passable;
		// EasyMonkDungeon asks for 45 passes.
		for (int i = 0; i < clearNum; i++) {
			GridPos randPos = new GridPos(Random.Range(0, xBlocks), Random.Range(0, yBlocks));
			while (!gridLevel.IsWall(randPos.x, randPos.y)) {
				randPos = new GridPos(Random.Range(0, xBlocks), Random.Range(0, yBlocks));
			}
			gridLevel.SetGridFlags(randPos, GridFlags.Passable);
		}

		// The same side rule as the pre-opening loop decides which bands are flagged flyable.
		for (int i = 0; i < border; i++) {
			for (int j = 0; j < 20; j++) {
				GridPos testPos;
				if (side != 1) {
					testPos = new GridPos(i, j);
					gridLevel.SetGridFlags(testPos, GridFlags.Flyable);
				}
				if (side != 2) {
					testPos = new GridPos(j, i);
					gridLevel.SetGridFlags(testPos, GridFlags.Flyable);
				}
				if (side != 1) {
					testPos = new GridPos(xBlocks - i - 1, j);
					gridLevel.SetGridFlags(testPos, GridFlags.Flyable);
				}
				if (side != 2) {
					testPos = new GridPos(j, yBlocks - i - 1);
					gridLevel.SetGridFlags(testPos, GridFlags.Flyable);
				}
			}
		}
		
		// Only when all four bands exist are the inner corners also flagged; with border 3 and 20
		// blocks, these are (3,3), (16,3), (16,16) and (3,16).
		if (side == 0) {
			gridLevel.SetGridFlags(new GridPos(border, border), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(xBlocks - border - 1, border), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(xBlocks - border - 1, yBlocks - border - 1), GridFlags.Flyable);
			gridLevel.SetGridFlags(new GridPos(border, yBlocks - border - 1), GridFlags.Flyable);
		}

		if (centrePoint) {
			// With the fixed start (9,9), x and y are both 10 + 1 = 11, so cells 10 to 12 on each
			// axis become passable and the start moves to (11,11).
			int x = 10 + startPos.x % 2;
			int y = 10 + startPos.y % 2;
			startPos.x = x;
			startPos.y = y;
			for (int i = x - 1; i < x + 2; i++) {
				for (int j = y - 1; j < y + 2; j++) {
					GridPos testPos = new GridPos(i, j);
					gridLevel.SetGridFlags( testPos, GridFlags.Passable );
				}
			}
		}

		// Without centrePoint, the start stays at (9,9).
		return startPos;
	}
}
