/*
 * Base for level generators: Generate stores the level and returns (-1, -1), and MakeCorridor
 * carves straight lines of Passable cells into that stored level.
 */
using UnityEngine;

public class GeneratorBase
{
    public GridLevel gridLevel;

    /// <summary>
    /// Default size is 20 by 20; subclasses overwrite it in their constructors.
    /// </summary>
    public int xBlocks = 20;
    public int yBlocks = 20;

    public GeneratorBase()
    {
    }

    /// <summary>
    /// Subclasses call this first, since it is the line here that assigns gridLevel, which
    /// MakeCorridor and subclass code rely on.
    /// </summary>
    public virtual GridPos Generate(GridLevel _gridLevel)
    {
        gridLevel = _gridLevel;

        return new GridPos(-1, -1);
    }

    /// <summary>
    /// Steps from the start by (diffX, diffY), marking each cell Passable; once a wall cell has
    /// been crossed, reaching a non-wall cell ends the walk by moving x to -1. Example: from (2, 5)
    /// with step (1, 0), an open (2, 5), walls at (3, 5) and (4, 5) and an open (5, 5) leave (2, 5)
    /// to (4, 5) Passable and (5, 5) unchanged.
    /// </summary>
    public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY)
    {
        GridPos pos = new GridPos(_startPos.x, _startPos.y);
        bool onWall = false;
        // Without crossing a wall, the walk carries on until it leaves the grid.
        while (gridLevel.InBounds(pos))
        {
            if (gridLevel.IsWall(pos.x, pos.y))
            {
                onWall = true;
            }
            gridLevel.SetGridFlags(pos, GridFlags.Passable);
            pos.x += _diffX;
            pos.y += _diffY;

            if (onWall && !gridLevel.IsWall(pos.x, pos.y))
            {
                pos.x = -1;
            }
        }
    }
}
