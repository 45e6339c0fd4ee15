/*
 * Builds a swamp level on the grid: it runs the base generator, sets every cell to Passable, then
 * stamps up to roomNumber square rooms. Each room cell is randomly Destructible or Flyable. When
 * roomOverlap is false, a room goes only where a scan finds neither flag, with up to 150 tries.
 * When it is true, a room is carved over earlier ones inside a Passable border. The start
 * coordinate from the base generator is returned unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class SwampGenerator02 : GeneratorBase
{
	int roomNumber;
	int numPlants;
	int maxRoomSize;
	int minRoomSize;
	bool roomOverlap;

	public SwampGenerator02(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap) : base ()
	{
		roomNumber = _roomNumber;
		maxRoomSize = _maxRoomSize;
		minRoomSize = _minRoomSize;
		// Only the upper bound is clamped; minRoomSize is used as given.
		if (maxRoomSize < 2)
		{
			maxRoomSize = 2;
		}
		roomOverlap = _roomOverlap;
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}




	public override GridPos Generate (GridLevel _gridLevel)
	{
		GridPos startGridCoord = base.Generate (_gridLevel);

		gridLevel.ResetGrid();

		for (int i = 0; i < xBlocks; i++)
		{
			for (int j = 0; j < yBlocks; j++)
			{
				GridPos gridPos = new GridPos(i, j);
				gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
			}
		}

		List <Vector3> possiblePos = new List<Vector3>();

		int totalDirt = 999;
		// Dirt threshold of about cells / 2.1: a 20 by 20 grid gives floor(400 / 2.1) = 190.
		int dirtNeeded = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);

		for (int i = 0; i < roomNumber; i ++)
		{
			totalDirt = gridLevel.CountDirt();
			// Too little dirt resets every cell to Passable before this room is placed, discarding
			// all rooms stamped so far.
			if (totalDirt < dirtNeeded)
			{
				for (int j = 0; j < xBlocks; j++)
				{
					for (int k = 0; k < yBlocks; k++)
					{
						GridPos gridPos = new GridPos(j, k);
						gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
					}
				}
			}
			int startX, startY;
			int roomSize = Random.Range(minRoomSize, maxRoomSize + 1);
			// Integer Random.Range excludes its upper bound. With xBlocks 20 and roomSize 5,
			// startX is 0 to 14, so the room ends by column 18 and leaves at least one spare
			// column.
			startX = Random.Range(0, xBlocks - roomSize);
			startY = Random.Range(0, yBlocks - roomSize);

			if (!roomOverlap)
			{
				bool overlap = true;
				int attempts = 150;
				while(overlap && attempts > 0)
				{
					attempts--;
					overlap = false;
					// The scan spans roomSize + 1 cells each way, so a new room also keeps one
					// clear row and column past its far edges; the spare column from the start
					// range keeps that extra cell in bounds.
					for (int x = startX; x < startX + roomSize + 1; x++)
					{
						for (int y = startY; y < startY + roomSize + 1; y++)
						{
							if (((GridFlags.Destructible & gridLevel.GetGridFlags(new GridPos(x, y))) > 0) || ((GridFlags.Flyable & gridLevel.GetGridFlags(new GridPos(x, y))) > 0))
							{
								overlap = true;
							}
						}
					}
					if (!overlap)
					{	
						// Zeroing attempts ends the retry loop once this room is painted.
						attempts = 0;
						GridPos gridPos = new GridPos();
						for (int x = startX; x < startX + roomSize; x++)
						{
							for (int y = startY; y < startY + roomSize; y++)
							{
								gridPos.x = x;
								gridPos.y = y;
								// True here means paint the cell; each corner has a 50% chance of
								// staying Passable.
								bool skipRoomCorner = true;
								if((x == startX || x == startX + roomSize - 1))
								{
									if(y == startY || y == startY + roomSize - 1)
									{
										if(Random.Range(0,2) == 1)
										{
											skipRoomCorner = false;
										}
									}
								}
								if(skipRoomCorner)
								{
									if(Random.Range(0,2) == 1)
										gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
									else
										gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Flyable);
								}
							}
						}

					}
					else
					{
						roomSize = Random.Range(minRoomSize, maxRoomSize + 1);
						// Retries draw starts from 1 rather than 0; if all 150 attempts overlap,
						// this iteration places no room.
						startX = Random.Range(1, xBlocks - roomSize);
						startY = Random.Range(1, yBlocks - roomSize);
					}
				}

			}
			else
			{
				GridPos gridPos = new GridPos();

				// Clears a one-cell Passable ring around and under the room; InBounds is needed
				// because startX - 1 can be -1.
				for (int x = startX - 1; x < startX + roomSize + 1; x++)
				{
					for (int y = startY - 1; y < startY + roomSize + 1; y++)
					{
						gridPos.x = x;
						gridPos.y = y;
						if (gridLevel.InBounds(gridPos))
						{
							gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
						}
					}
				}

				for (int x = startX; x < startX + roomSize; x++)
				{
					for (int y = startY; y < startY + roomSize; y++)
					{
						gridPos.x = x;
						gridPos.y = y;
						if(Random.Range(0,2) == 1)
							gridLevel.SetGridFlags(gridPos, GridFlags.Destructible);
						else
							gridLevel.SetGridFlags(gridPos, GridFlags.Flyable);
					}
				}
			}
		}

		return startGridCoord;
	}
}
