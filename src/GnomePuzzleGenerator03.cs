/*
 * Fixed 7x7 layout for the third gnome puzzle. The passable cells form an X of diagonals from the
 * centre entrance at (3,3) to the four corners. Small passable blocks fill the bottom-left and
 * bottom-right corners. All other cells are destructible, so cells in the X meet only at their
 * corners.
 */
using UnityEngine;

public class GnomePuzzleGenerator03 : GeneratorBase
{
    /// <summary>
    /// Each group of seven SetGridFlags calls below sets one row, with the first coordinate running
    /// from 0 to 6.
    /// </summary>
    public GnomePuzzleGenerator03()
    {
        //size of dungeon in tiles
        xBlocks = 7;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base entrance is discarded and the centre (3,3) is used instead, after ResetGrid
        // clears whatever the base laid down.
        GridPos entrance = base.Generate(_gridLevel);
        entrance = new GridPos(3, 3);
        gridLevel.ResetGrid();

        // 7 x 7.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);

        // Second diagonal step: (1,1) holds a mana potion and (5,1) a sword.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);

        // The diagonal cells next to the centre: (2,2) holds a zombie and (4,2) the boss.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);

        // The centre entrance is the only passable cell in row 3; its four orthogonal neighbours
        // are destructible.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);

        // The lower cells next to the centre: (2,4) holds a wraith and (4,4) the meat man.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);

        // (0,5) and (1,5) start the bottom-left block; (0,5) gets the second hint and (1,5) a mana
        // potion. (5,5) holds the fireball glyph.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);

        // (0,6) and (1,6) complete the bottom-left 2x2 block, with a signpost and a mana potion.
        // (5,6) and (6,6) complete the bottom-right L, with health potions.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);

        return entrance;
    }
}
