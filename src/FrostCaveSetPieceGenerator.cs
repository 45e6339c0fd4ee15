/// <summary>
/// This generator just puts down a pre-made level
/// </summary>
public class FrostCaveSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    public FrostCaveSetPieceGenerator()
    {
		// xBlocks 5 and yBlocks 9 match the hand-written grid below, which spans x 0 to 4 and y 0
		// to 8.
		xBlocks = 5;
		yBlocks = 9;
    }

    /// <summary>
    /// Create the level
    /// </summary>
    /// <param name="_gridLevel">Grid Level</param>
    /// <returns>Stairs Up pos</returns>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base Generate runs first with _gridLevel. The flag calls below go through the
        // inherited gridLevel field, and the stairs position returned here is replaced on the next
        // line.
        GridPos _newStairsPos =  base.Generate(_gridLevel);

        // (2,1) is the top cell of the Passable column at x = 2, so the returned stairs position
        // is always a Passable cell.
        _newStairsPos = new GridPos(2, 1);

        // Clear all the flags
        gridLevel.ResetGrid();

        // Row y = 0 is all Destructible. Together with columns x = 0 and x = 4 and row y = 8,
        // which are also all Destructible, it encloses the level on every side.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        // Rows 1 to 7 repeat one layout: Destructible at x 0 and 4, Flyable at x 1 and 3, and
        // Passable at x 2. This gives a single seven-cell Passable column flanked by Flyable
        // strips.
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        // (2,2) is where FrostCaveSetPiece spawns its FrostCaveTroll, one row below the stairs.
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        // (2,6) is where FrostCaveSetPiece places its KnockBackGlyph, inside the same Passable
        // column.
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);

        // Returns (2,1) whatever position the base Generate produced.
        return _newStairsPos;
    }
}
