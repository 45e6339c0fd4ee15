/*
 * Builds a fixed 11x11 set piece by giving every cell of the level grid one flag value after
 * ResetGrid, and always returns (5,0) as the entry. The layout is mirror-symmetric across x = 5
 * and across y = 5: Passable corridors three cells wide run inward from the y = 0 and y = 10 edges
 * and from the x = 0 and x = 10 edges, Destructible cells flank them, and the remaining cells
 * carry Depth1|Depth2. The centre cell (5,5) is Passable, but all eight of its neighbours carry
 * Depth1|Depth2.
 */
using UnityEngine;

public class GlowingGuardianSetPieceGenerator02 : GeneratorBase
{
	/// <summary>
	/// Both set to 11, matching the x and y range 0..10 that Generate fills.
	/// </summary>
	public GlowingGuardianSetPieceGenerator02()
	{
		xBlocks = 11;
		yBlocks = 11;
	}
	
	/// <summary>
	/// Returns the entry cell; the flag edits go through the gridLevel field, while the _gridLevel
	/// parameter is only passed on to base.Generate.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos entryPos;
		
		entryPos = base.Generate(_gridLevel);
		// This overwrites the position base.Generate returned, so the entry is always (5,0), the
		// middle of the y = 0 corridor.
		entryPos = new GridPos(5, 0);
		
		// Called once, before the 121 SetGridFlags calls that follow, one per cell.
		gridLevel.ResetGrid();
		
		// Key for the row notes: P Passable, D Destructible, W Depth1|Depth2. Row y = 0 reads W W
		// D D P P P D D W W, so (4,0) to (6,0) form the corridor that holds the entry (5,0).
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Depth1 | GridFlags.Depth2);
		
		// Row y = 1 reads W W W D P P P D W W W; the corridor keeps width 3, and the D border
		// moves in to x = 3 and x = 7.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Depth1 | GridFlags.Depth2);
		
		// Row y = 2 reads D W W W P P P W W W D; the D cells now sit on the outer edges x = 0 and
		// x = 10.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible);
		
		// Row y = 3 reads D D W W W P W W W D D; the top corridor narrows to the single cell
		// (5,3), and the next cell (5,4) is W.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);

		// Row y = 4 reads P P P W W W W W P P P, the first row of the side corridors at x = 0..2
		// and x = 8..10.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);

		// Row y = 5, the middle row, reads P P P P W P W P P P P; the side corridors reach x = 3
		// and x = 7, and the centre (5,5) is P but is bounded by W at (4,5) and (6,5).
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
		
		// Row y = 6 repeats row y = 4, so W runs from (3,6) to (7,6) and completes the W ring
		// around (5,5).
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
		
		// Rows y = 7 to 10 mirror rows y = 3 down to 0 (y maps to 10 - y), so row y = 7 equals row
		// y = 3.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
		
		// Row y = 8 equals row y = 2.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
		
		// Row y = 9 equals row y = 1.
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Depth1 | GridFlags.Depth2);
		
		// Row y = 10 equals row y = 0, which gives a second three-wide P corridor on the opposite
		// edge, while the entry stays at (5,0).
		gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Depth1 | GridFlags.Depth2);
		gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Depth1 | GridFlags.Depth2);
		
		// The returned entry (5,0) is one of the P cells set for row y = 0.
		return entryPos;
	}
}
