/*
 * Lays out a fixed 3-by-9 grid for the second Earth puzzle and returns start (1,5). After the base
 * call and a grid reset, rows 0 to 2 get destructible edges around a single passable column 1,
 * forming a one-wide corridor, and rows 3 to 8 are passable across all three columns.
 * EarthPuzzleDungeon02 puts its blockers, golem and boss inside that corridor.
 */
using UnityEngine;

public class EarthPuzzleGenerator02 : GeneratorBase
{
	public EarthPuzzleGenerator02()
	{
		xBlocks = 3;
		yBlocks = 9;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base result is replaced straight away; the cells are set on gridLevel rather than on
		// the parameter.
		GridPos startPos = base.Generate(_gridLevel);
		startPos = new GridPos(1,5);
		gridLevel.ResetGrid();
		//Row 0
		gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Destructible);
		// Column 1 is the only passable cell in rows 0 to 2; the boss spawns at (1,0).
		gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Destructible);

		//Row 1
		gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Destructible);

		//Row 2
		gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Destructible);
		
		//Row 3
		gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Passable);
		// From row 3 down the grid opens to its full width; start (1,5) is in this area.
		gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Passable);

		//Row 4
		gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Passable);

		//Row 5
		gridLevel.SetGridFlags(new GridPos(0,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5),GridFlags.Passable);
		
		//Row 6
		gridLevel.SetGridFlags(new GridPos(0,6),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,6),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,6),GridFlags.Passable);

		//Row 7
		gridLevel.SetGridFlags(new GridPos(0,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,7),GridFlags.Passable);

		//Row 8
		gridLevel.SetGridFlags(new GridPos(0,8),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,8),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,8),GridFlags.Passable);

		return startPos;
	}
}
