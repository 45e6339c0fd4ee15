/*
 * Lays out a fixed 7-by-20 map instead of a random one: the base generator runs, the grid is
 * reset, and every cell is given an explicit flag. Passable cells form three parts. A three-wide
 * strip on row 17 holds the player start (3,17). A one-cell corridor runs up column 3 through rows
 * 5–15. A 3-by-3 room covers columns 2–4, rows 2–4. All other cells are Flyable. The start strip
 * and the corridor meet only at the Destructible cell (3,16), which DragonIsleHandler opens with a
 * WallRemoveEvent once two guards are gone.
 */
using UnityEngine;

public class DragonIsleGenerator : GeneratorBase {
	/// <summary>
	/// Fixes the grid at 7 columns by 20 rows. Every coordinate set in Generate falls in x 0–6 and
	/// y 0–19, so changing these counts means rewriting the layout below.
	/// </summary>
	public DragonIsleGenerator() : base() {
		xBlocks = 7;
		yBlocks = 20;
	}

	/// <summary>
	/// Returns the player start cell. _gridLevel is handed only to the base call, and the flags
	/// below are set through the inherited gridLevel field.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) {
		// Only the base call's effect on the level matters here: the position it returns is
		// replaced at once by the fixed start (3,17), the middle of the bottom Passable strip.
		GridPos start = base.Generate(_gridLevel);
		start = new GridPos(3,17);

		// Clears what the base generation laid down, so only the cells set below define the map;
		// each of the 140 cells (7 × 20) is then set exactly once.
		gridLevel.ResetGrid();
		
// Rows 0 and 1 are entirely Flyable, a two-row band on the low-y side of the room.
gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
// Rows 2–4, columns 2–4 form a 3-by-3 Passable room; DragonIsleSetPiece spawns DragonIsleBoss at
// its centre (3,3).
gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
// From row 5 to row 15 only column 3 is Passable, a one-cell-wide corridor joining the room to
// (3,16). DragonIsleSetPiece puts guards at (3,14) and (3,11) along it, and elites at (3,8) and
// (3,5).
gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 14), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 15), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Flyable);
// The corridor's last cell is Destructible rather than Passable, sealing the corridor off from the
// start strip. DragonIsleHandler sends a WallRemoveEvent for exactly this position once the guard
// count reaches two, so both coordinates must change together.
gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 16), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 16), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 17), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 17), GridFlags.Flyable);
// Row 17, columns 2–4, is the Passable start strip; the player begins at (3,17), between the
// guards spawned at (2,17) and (4,17).
gridLevel.SetGridFlags(new GridPos(2, 17), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(3, 17), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(4, 17), GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(5, 17), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 17), GridFlags.Flyable);
// Rows 18 and 19 are all Flyable, closing the map on the high-y side.
gridLevel.SetGridFlags(new GridPos(0, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 18), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(0, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(1, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(2, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(3, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(4, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(5, 19), GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(6, 19), GridFlags.Flyable);

		// This is the fixed start cell, not the base generator's pick.
		return start;
	}
}
