/// <summary>
/// A hand-laid map given as one string per row, row 0 first: '#' wall, '.' floor, '~' water; the
/// player starts at a fixed cell.
/// </summary>
public class LayoutGenerator : GeneratorBase
{
    string[] layout;
    GridPos start;

    public LayoutGenerator(string[] _layout, int _startX, int _startY)
    {
        layout = _layout;
        start = new GridPos(_startX, _startY);
        xBlocks = _layout[0].Length;
        yBlocks = _layout.Length;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        base.Generate(_gridLevel);
        // After the reset every cell is a wall; only floor and water are set below.
        gridLevel.ResetGrid();
        for (int y = 0; y < yBlocks; y++)
        {
            for (int x = 0; x < xBlocks; x++)
            {
                if (layout[y][x] == '.')
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                }
                else if (layout[y][x] == '~')
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Water);
                }
            }
        }
        return new GridPos(start);
    }
}
