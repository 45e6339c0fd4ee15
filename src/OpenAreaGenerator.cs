/*
 * Builds an open layout by stamping square Destructible rooms onto Passable ground. Each pass sets
 * every cell Passable, then runs roomNumber rounds that each place one room of minRoomSize to
 * maxRoomSize cells per side, kept clear of earlier rooms or stamped over them as roomOverlap
 * chooses. A dirt count below minDirt before a round restores Passable everywhere. The whole pass
 * repeats until CountContiguousBlocks for Passable returns at most one entry, and the GridPos from
 * base.Generate is returned.
 */
using System;

public class OpenAreaGenerator : GeneratorBase
{
	private int roomNumber;

	private int maxRoomSize;

	private int minRoomSize;

	private bool roomOverlap;

	public OpenAreaGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap)
	{
		roomNumber = _roomNumber;
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		if (maxRoomSize < 2)
		{
			maxRoomSize = 2;
		}
		roomOverlap = _roomOverlap;
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos result = base.Generate(_gridLevel);
		bool done = false;
		// A rejected layout is rebuilt from the start with new random rooms; there is no limit on
		// the number of passes.
		while (!done)
		{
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
			int minDirt = UnityEngine.Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
			// Grids larger than 10 cells in both directions use a lower threshold: for 20 by 20,
			// dividing 400 by 5 gives 80 instead of 190.
			if (xBlocks > 10 && yBlocks > 10)
			{
				minDirt = UnityEngine.Mathf.FloorToInt(xBlocks * yBlocks / 5f);
			}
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
				// The + 1 makes maxRoomSize reachable, since integer Random.Range excludes its
				// upper bound; roomX then lies in 1 to xBlocks - roomSize - 1, which keeps the
				// room off the outer columns.
				int roomSize = UnityEngine.Random.Range(minRoomSize, maxRoomSize + 1);
				int roomX = UnityEngine.Random.Range(1, xBlocks - roomSize);
				int roomY = UnityEngine.Random.Range(1, yBlocks - roomSize);
				if (!roomOverlap)
				{
					bool blocked = true;
					// Up to 150 spots are tried per room, and if every spot is blocked this round
					// places nothing.
					int attempts = 150;
					while (blocked && attempts > 0)
					{
						attempts--;
						blocked = false;
						for (int x = roomX; x < roomX + roomSize + 1; x++)
						{
							for (int y = roomY; y < roomY + roomSize + 1; y++)
							{
								// The window is one cell larger than the room; any in-bounds
								// Destructible cell rejects the spot.
								if (gridLevel.InBounds(new GridPos(x, y)) && (gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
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
									// Each corner cell is left out with a one-in-two chance.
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
					// In overlap mode, Passable is written over the room plus an in-bounds
					// one-cell margin, and then the whole square, corners included, is filled with
					// Destructible.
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
			// The layout is accepted only when CountContiguousBlocks gives at most one entry for
			// Passable cells; with more, the outer loop rebuilds.
			if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count <= 1)
			{
				done = true;
			}
		}
		return result;
	}
}
