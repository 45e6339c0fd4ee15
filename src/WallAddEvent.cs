/// <summary>
/// An event recording a wall added at a grid position on a level. ToString appends the coordinates,
/// for example " Wall added at (3, 5)".
/// </summary>
public class WallAddEvent : GameEvent
{
    public GridPos pos;
    public GridLevel grid;

    public WallAddEvent(GridLevel _grid, GridPos _pos)
    {
        grid = _grid;
        pos = _pos;
    }

    public override string ToString()
    {
        return base.ToString() + " Wall added at (" + pos.x + ", " + pos.y + ")";
    }
}
