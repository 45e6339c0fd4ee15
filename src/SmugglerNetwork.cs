/// <summary>
/// Builds the one-stair smuggler level and links it to the root dungeon. Build generates the level,
/// sets playerPos to -1,-1, and registers a SmugglerDenHandler on this grid so capped spawns land
/// here. It then scans squares of growing size centred on the root player's position, starting with
/// the eight surrounding cells and never the centre. The first in-bounds clear cell is OR-ed with
/// Occupied on the root grid, keeping its other flags, and stored as sourcePos. The search widens
/// with no limit until such a cell is found.
/// </summary>
public class SmugglerNetwork : DungeonBuilderBase
{
    public SmugglerNetwork()
    {
        numStairs = 1;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new SmugglerGenerator(), new DungeonDampTileset(), _isRoot);

        playerPos.x = -1;
        playerPos.y = -1;

        EventManager.AddHandler(new SmugglerDenHandler(myGrid));

        GridPos gp = new GridPos();
        bool found = false;
        int dist = 2;

        while (!found)
        {
            int Xoffset = -dist;
            int Yoffset = -(dist - 1);

            while (!found && Yoffset < dist)
            {
                ++Xoffset;
                if (Xoffset == dist)
                {
                    Xoffset = -(dist - 1);
                    ++Yoffset;
                }

                if (Xoffset == 0 && Yoffset == 0)
                {
                    ++Xoffset;
                }

                gp = new GridPos(_gridManager.RootDungeon.PlayerPos.x + Xoffset, _gridManager.RootDungeon.PlayerPos.y + Yoffset);

                if (_gridManager.RootDungeon.MyGrid.InBounds(gp) && _gridManager.RootDungeon.MyGrid.IsClear(gp.x, gp.y))
                {
                    found = true;
                }
            }

            dist++;
        }

        _gridManager.RootDungeon.MyGrid.SetGridFlags(gp, (_gridManager.RootDungeon.MyGrid.GetGridFlags(gp) | GridFlags.Occupied));
        sourcePos = gp;
    }
}
