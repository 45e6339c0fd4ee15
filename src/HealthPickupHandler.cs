public class HealthPickupHandler : GameEventHandler
{
    /// <summary>
    /// Listens for both spawn and pickup events, so one handler both places and collects health
    /// pickups.
    /// </summary>
    public HealthPickupHandler() : base(3)
    {
        typeList.Add(typeof(HealthSpawnEvent));
        typeList.Add(typeof(HealthPickupEvent));
    }

    /// <summary>
    /// Adds one health per level for the rest of the run: the bonus counts at each later level up,
    /// and the maximum rises by the current level now.
    /// </summary>
    public virtual void ProcessGameEvent(HealthPickupEvent _event)
    {
        GameManager.player.HealthBonus++;
        GameManager.player.HealthMax += GameManager.player.Level;

        EventManager.AddEvent(new AnimHealEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
        EventManager.AddEvent(new AudioPickupEvent(0f));
        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }

    public virtual void ProcessGameEvent(HealthSpawnEvent _event)
    {
        HealthPickup itemSpawned = new HealthPickup();

        // A gridX of -1 means no position was given, so a random clear tile is chosen.
        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos();

            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }

        GridPos newPos = new GridPos(_event.gridX, _event.gridY);

        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
        }

        _event.gridX = newPos.x;
        _event.gridY = newPos.y;

        itemSpawned.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
