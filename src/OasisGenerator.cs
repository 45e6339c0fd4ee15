/*
 * Lays out a grid as Passable ground with square Destructible rooms and scattered Flyable cells.
 * After every cell is set Passable, roomNumber rounds each place one square room, either fitted
 * around earlier rooms or stamped over them as roomOverlap chooses. Before each round, a dirt
 * count below minDirt sets the whole grid Passable again. Then waterBlocks random inner cells
 * become Flyable, and the GridPos from base.Generate is returned unchanged.
 */
using System;

public class OasisGenerator : GeneratorBase
{
	private int roomNumber;

	private int maxRoomSize;

	private int minRoomSize;

	private int waterBlocks;

	private bool roomOverlap;

	/// <summary>
	/// maxRoomSize is raised to at least 2; minRoomSize is kept as given.
	/// </summary>
	public OasisGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap, int _waterBlocks)
	{
		roomNumber = _roomNumber;
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		if (maxRoomSize < 2)
		{
			maxRoomSize = 2;
		}
		roomOverlap = _roomOverlap;
		waterBlocks = _waterBlocks;
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call runs first; after it, the method works on the gridLevel field rather than
		// on the _gridLevel parameter.
		GridPos result = base.Generate(_gridLevel);
		gridLevel.ResetGrid();
		for (int x = 0; x < xBlocks; x++)
		{
			for (int y = 0; y < yBlocks; y++)
			{
				GridPos gridPos = new GridPos(x, y);
				gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
			}
		}
		int dirtCount;
		// For a 20 by 20 grid, 400 / 2.1 = 190.47, so minDirt is 190.
		int minDirt = UnityEngine.Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
		for (int room = 0; room < roomNumber; room++)
		{
			dirtCount = gridLevel.CountDirt();
			if (dirtCount < minDirt)
			{
				for (int x = 0; x < xBlocks; x++)
				{
					for (int y = 0; y < yBlocks; y++)
					{
						GridPos resetPos = new GridPos(x, y);
						gridLevel.SetGridFlags(resetPos, GridFlags.Passable);
					}
				}
			}
			// Integer Random.Range excludes its upper bound, so the + 1 makes maxRoomSize
			// reachable.
			int roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
			// roomX runs from 1 to xBlocks - roomSize - 1, so the room stays off the outer
			// columns; for xBlocks 20 and size 5, roomX is 1 to 14 and the room ends by column 18.
			int roomX = UnityEngine.Random.Range(1, xBlocks - roomSize);
			int roomY = UnityEngine.Random.Range(1, yBlocks - roomSize);
			if (!roomOverlap)
			{
				bool blocked = true;
				// Up to 150 spots are tried. A clear spot sets attempts to 0 to end the loop, and
				// if every spot is blocked this round places no room.
				int attempts = 150;
				while (blocked && attempts > 0)
				{
					attempts--;
					blocked = false;
					// The test window is one cell wider and taller than the room, and any Destructible
					// cell in it rejects the spot.
					for (int x = roomX; x < roomX + roomSize + 1; x++)
					{
						for (int y = roomY; y < roomY + roomSize + 1; y++)
						{
							if ((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
							{
								blocked = true;
							}
						}
					}
					if (!blocked)
					{
						attempts = 0;
						for (int x = roomX; x < roomX + roomSize; x++)
						{
							for (int y = roomY; y < roomY + roomSize; y++)
							{
								// Each of the four corner cells is left unfilled with a one-in-two
								// chance.
								bool fill = true;
								if (x == roomX || x == roomX + roomSize - 1)
								{
									if (y == roomY || y == roomY + roomSize - 1)
									{
										if (UnityEngine.Random.Range(0, 2) == 1)
										{
											fill = false;
										}
									}
								}
								if (fill)
								{
									gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
								}
							}
						}
					}
					else
					{
						roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
						roomX = UnityEngine.Random.Range(1, xBlocks - roomSize);
						roomY = UnityEngine.Random.Range(1, yBlocks - roomSize);
					}
				}
			}
			else
			{
				// In overlap mode, Passable is written over the room plus a one-cell margin,
				// skipping out-of-bounds cells, and then the whole square, corners included,
				// becomes Destructible whatever lay there before.
				GridPos cell = new GridPos();
				for (int x = roomX - 1; x < roomX + roomSize + 1; x++)
				{
					for (int y = roomY - 1; y < roomY + roomSize + 1; y++)
					{
						cell.x = x;
						cell.y = y;
						if (gridLevel.InBounds(cell))
						{
							gridLevel.SetGridFlags(cell, GridFlags.Passable);
						}
					}
				}
				for (int x = roomX; x < roomX + roomSize; x++)
				{
					for (int y = roomY; y < roomY + roomSize; y++)
					{
						cell.x = x;
						cell.y = y;
						gridLevel.SetGridFlags(cell, GridFlags.Destructible);
					}
				}
			}
		}
		// Positions fall in 1 to xBlocks - 2 and 1 to yBlocks - 2, and repeats are possible, so
		// fewer than waterBlocks cells may change.
		for (int water = 0; water < waterBlocks; water++)
		{
			GridPos waterPos = new GridPos(UnityEngine.Random.Range(1, xBlocks - 1), UnityEngine.Random.Range(1, yBlocks - 1));
			gridLevel.SetGridFlags(waterPos, GridFlags.Flyable);
		}
		return result;
	}
}
