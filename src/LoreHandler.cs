/// <summary>
/// An event handler that queues one codex lore entry for its text key. It fires the first time a
/// move on its grid lands on its position or on any signpost cell.
/// </summary>
public class LoreHandler : GameEventHandler
{
    private bool triggered;
    private GridLevel grid;
    private GridPos pos;
    private string lore;

    public LoreHandler(GridLevel _grid, GridPos _pos, string _lore)
        : base(5)
    {
        pos = _pos;
        grid = _grid;
        lore = _lore;
        typeList.Add(typeof(MoveEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Moves are ignored unless this handler's grid is the current grid.
        if (!(GameManager.gridManager.CurrentGrid == grid))
            return;

        bool flag = false;

        // Only a pickup whose exact type is SignpostInteraction at the destination counts.
        if (grid.HasPickups(_event.xGridPos, _event.yGridPos))
        {
            foreach (PickupBase pickup in grid.GetPickupList(_event.xGridPos, _event.yGridPos))
            {
                if (pickup.GetType() == typeof(SignpostInteraction))
                {
                    flag = true;
                }
            }
        }

        // A move passes this check when it reaches a signpost cell or matches pos exactly.
        if (!flag && (pos.x != _event.xGridPos || pos.y != _event.yGridPos))
            return;
        // triggered is never reset, so each handler adds its entry at most once.
        if (triggered)
            return;
        triggered = true;

        EventManager.AddEvent(new CodexAddLoreEntryEvent(lore));
    }
}
