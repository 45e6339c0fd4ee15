/// <summary>
/// Lays out, cell by cell, the fixed 12 by 12 arena used by GoldFighterDungeon and returns (5,5)
/// from Generate. The layout is symmetric about both centre lines: an octagonal passable floor in
/// the middle, a band of destructible cells around it, and an outer ring of flyable cells whose
/// four corners are passable. Those corners are exactly where GoldFighterDungeon.PopulatePickups
/// drops its four items. No floor cell touches a flyable cell, even diagonally; the destructible
/// band always lies between them.
/// </summary>
public class GoldFighterGenerator : GeneratorBase
{
	public GoldFighterGenerator() : base()
	{
		// These counts match the 0 to 11 coordinates written in Generate and the 12 by 12 loops in
		// GoldFighterDungeon.Build; changing one means changing the others.
		xBlocks = 12;
		yBlocks = 12;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base generator runs first. Its returned position is then replaced by the fixed
		// (5,5), a floor cell near the centre.
		GridPos result = base.Generate(_gridLevel);
		result = new GridPos(5, 5);
		// Reset before the layout is written, so the cells below are set on a reset grid rather
		// than on what the base generator produced.
		gridLevel.ResetGrid();
		// Row y=0: the corners (0,0) and (11,0) are passable and x=1 to 10 are flyable. Row y=11
		// repeats this, and columns x=0 and x=11 are flyable for y=1 to 10, closing the outer
		// ring.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
		// Row y=1, mirrored by y=10: the cells just inside the grid corners, x=1 and x=10, are
		// both flyable and destructible, x=2 and x=9 are flyable, and x=3 to 8 are destructible.
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable | GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Flyable | GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable);
		// Row y=2, mirrored by y=9: the passable floor begins with x=4 to 7, flanked by
		// destructible pairs at x=2,3 and x=8,9, with flyable cells at x=1 and x=10.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Flyable);
		// Row y=3, mirrored by y=8: the floor widens to x=3 to 8, with destructible cells at x=1,2
		// and x=9,10.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Flyable);
		// Rows y=4 to 7 hold the widest floor, x=2 to 9, bounded by a single destructible cell at
		// x=1 and at x=10. Across rows 2 to 9 the floor widths run 4, 6, 8, 8, 8, 8, 6, 4, giving
		// 52 floor cells; with the four corners, 56 passable cells in all.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		// (5,5), the position Generate returns, is one of these floor cells.
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Flyable);
		// Row y=8 repeats row y=3.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
		// Row y=9 repeats row y=2.
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Flyable);
		// Row y=10 repeats row y=1, including the flyable and destructible cells at x=1 and x=10.
		gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Flyable | GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Flyable | GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
		// Row y=11 repeats row y=0, giving the last two passable corners, (0,11) and (11,11).
		gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Passable);
		return result;
	}
}
