/// <summary>
/// An event carrying a single grid level reference for its handlers.
/// </summary>
public class GenerateAurasEvent:GameEvent
{

    public GridLevel grid;

    public GenerateAurasEvent(GridLevel _grid) : base()
    {
        grid = _grid;

    }
}
