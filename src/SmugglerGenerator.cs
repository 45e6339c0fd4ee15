/// <summary>
/// Generates a fixed 6 by 6 grid. After the base call and a grid reset, the inner block of cells 1
/// to 4 on each axis is set Passable. The block's four corners, (1,1), (1,4), (4,4) and (4,1), are
/// then given GridFlags.Destructible, and the outer ring is left as reset. The base offsets are
/// returned unchanged.
/// </summary>
public class SmugglerGenerator : GeneratorBase
{
    public SmugglerGenerator()
        : base()
    {
        xBlocks = 6;
        yBlocks = 6;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos gridOffsets = base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        for (int xx = 1; xx < 5; xx++)
        {
            for (int yy = 1; yy < 5; yy++)
            {
                gridLevel.SetGridFlags(new GridPos(xx, yy), GridFlags.Passable);
            }
        }

        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

        return gridOffsets;
    }
}
