/// <summary>
/// Lays out a fixed 15 by 15 arena instead of generating one. After the base pass and a grid reset,
/// each of the 225 cells gets explicit flags, one row at a time from y = 0 to y = 14. Most cells
/// are Wall plus Detectable. A rounded block of Flyable cells fills the middle around a single wall
/// cell at (7,7), and four Passable cells sit apart from it at the edges. Generate returns the
/// fixed corner (0,14), and SeaWarriorSetPiece relies on (7,7) both to spawn its enemy and to
/// conceal that cell.
/// </summary>
public class SeaWarriorSetPieceGenerator : GeneratorBase {
    public SeaWarriorSetPieceGenerator() {
        // These sizes must match the coordinates written in Generate, which run from 0 to 14 on
        // both axes. If they change without the layout being rewritten, some cells are left unset
        // or the writes address cells outside the grid.
        xBlocks = 15;
        yBlocks = 15;
    }
    public override GridPos Generate(GridLevel _gridLevel) {
        // The base pass runs first, but the start it returns is overwritten on the next line by
        // the fixed corner (0,14), which is one of the Passable cells below.
        GridPos startPos = base.Generate(_gridLevel);
        startPos = new GridPos(0, 14);
        // Resetting after the base pass means the explicit writes below are the whole layout, and
        // each cell is written exactly once. Every write goes through the inherited gridLevel
        // field rather than the _gridLevel parameter.
        gridLevel.ResetGrid();
        // Row y = 0: x 0 to 12 are walls and x 13 and 14 are Passable. Each wall value ORs the
        // Wall and Detectable members as ints and casts the result back to GridFlags, so every
        // wall cell carries both bits. The same expression repeats for every wall cell in the
        // layout.
        gridLevel.SetGridFlags(new GridPos(0, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(7, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(9, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 0), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // (13,0) and (14,0) lie on the border row y = 0, which the concealment loop in
        // SeaWarriorSetPiece.Build (x and y from 1 to 13) never visits, so these two cells stay
        // revealed whatever their flags.
        gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 0), GridFlags.Passable);
        // Row y = 1: x 0 to 12 are walls, x 13 is Passable and x 14 is a wall, so the row's only
        // opening lines up with the Passable pair in row 0.
        gridLevel.SetGridFlags(new GridPos(0, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(7, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(9, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // (13,1) is the only Passable cell inside the concealment range; because its flags carry
        // the Passable bit, Build leaves it revealed. With (13,0) and (14,0) it forms a three-cell
        // pocket, and all of that pocket's other neighbours are walls, including (13,2) in the
        // next row.
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(14, 1), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 2: walls at x 0 to 4 and 9 to 14, with Flyable cells at x 5 to 8. This four-cell
        // strip is the first row of the central basin.
        gridLevel.SetGridFlags(new GridPos(0, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Flyable cells get only the Flyable flag here. Whether Build conceals them therefore
        // depends on whether Flyable shares a bit with Passable, because Build tests the Passable
        // bit alone.
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 2), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 3: walls at x 0 to 3 and 10 to 14, with Flyable cells at x 4 to 9. The basin
        // widens to six cells.
        gridLevel.SetGridFlags(new GridPos(0, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 3), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 4: walls at x 0 to 2 and 12 to 14, with Flyable cells at x 3 to 11, nine cells
        // wide.
        gridLevel.SetGridFlags(new GridPos(0, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 4), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 5 repeats row 4 exactly: walls at x 0 to 2 and 12 to 14, with Flyable cells at x
        // 3 to 11.
        gridLevel.SetGridFlags(new GridPos(0, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 5), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 6: only x 0, 1, 13 and 14 are walls, and Flyable cells run from x 2 to 12. At
        // eleven cells this is, with row 7, the widest part of the basin.
        gridLevel.SetGridFlags(new GridPos(0, 6), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 6), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 6), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 6), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 7 keeps row 6's span, with walls at x 0, 1, 13 and 14 and Flyable cells at x 2
        // to 6 and 8 to 12. The centre cell is the exception.
        gridLevel.SetGridFlags(new GridPos(0, 7), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 7), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Flyable);
        // (7,7) is the only wall inside the basin. SeaWarriorSetPiece spawns the SeaWarrior here
        // and conceals the cell by coordinate, and the handler's discovery animation targets the
        // same position. Moving this cell therefore means updating every hard-coded (7,7) as well.
        gridLevel.SetGridFlags(new GridPos(7, 7), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(13, 7), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 7), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 8 mirrors rows 4 and 5: walls at x 0 to 2 and 12 to 14, with Flyable cells at x
        // 3 to 11.
        gridLevel.SetGridFlags(new GridPos(0, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 8), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 9 is identical to row 8, keeping the basin nine cells wide for a second row.
        gridLevel.SetGridFlags(new GridPos(0, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 9), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 10: walls at x 0 to 3 and 12 to 14, with Flyable cells at x 4 to 11. At eight
        // cells it is wider than row 3 (x 4 to 9), so the basin is not symmetric about row 7.
        gridLevel.SetGridFlags(new GridPos(0, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(12, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 10), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 11: walls at x 0 to 5 and 9 to 14, leaving a three-cell Flyable strip at x 6 to
        // 8. This is the last Flyable row.
        gridLevel.SetGridFlags(new GridPos(0, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 11), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 12 is a solid wall row of all fifteen cells, closing the basin off from the last
        // rows.
        gridLevel.SetGridFlags(new GridPos(0, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(7, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(9, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 12), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 13 is also fully wall, so two solid rows separate the basin from the start cell
        // in row 14.
        gridLevel.SetGridFlags(new GridPos(0, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(1, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(7, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(9, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 13), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Row y = 14: (0,14) is Passable and is the start returned by Generate, and x 1 to 14 are
        // walls. Its neighbours (1,14), (0,13) and (1,13) are all walls, so the start cell touches
        // no Flyable or other Passable cell, even diagonally.
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(2, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(3, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(4, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(5, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(6, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(7, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(8, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(9, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(10, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(11, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(12, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(13, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        gridLevel.SetGridFlags(new GridPos(14, 14), (GridFlags)((int)GridFlags.Wall | (int)GridFlags.Detectable));
        // Always the fixed corner, whatever the base pass chose.
        return startPos;
    }
}
