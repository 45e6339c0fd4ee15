/// <summary>
/// Defines a pickup that raises the player's maximum mana by one, together with its event and the
/// handler that spawns and collects it. A ManaSpawnEvent makes the handler create a ManaPickup and
/// place it on a level cell. The pickup names ManaPickupEvent as its pickup event. The handler
/// answers that event by raising ManaMax, queueing an animation and a sound, and taking the item
/// off the current grid.
/// </summary>
public class ManaPickup : PickupBase
{
    public ManaPickup() : base()
    {
        spriteName = "textures/MPBoost";
        spriteNumber = 3079;
        pickupEventType = typeof(ManaPickupEvent);
        depthPriority = 20;
        
        // Called only after the sprite, event type and depth fields have been assigned.
        Setup();
    }

    public override string ToString()
    {
        return "Mana upgrade";
    }
}

public class ManaPickupEvent : GameEvent
{
    public ManaPickup item;

    public ManaPickupEvent(ManaPickup _item) : base()
    {
        item = _item;
    }
}

public class ManaPickupHandler : GameEventHandler
{
    public ManaPickupHandler() : base(3)
    {
        typeList.Add(typeof(ManaSpawnEvent));
        typeList.Add(typeof(ManaPickupEvent));
    }

    public virtual void ProcessGameEvent(ManaPickupEvent _event)
    {
        GameManager.player.ManaMax++;

        EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
        EventManager.AddEvent(new AudioPickupEvent(0f));
        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }

    public virtual void ProcessGameEvent(ManaSpawnEvent _event)
    {
        var itemSpawned = new ManaPickup();

        // A gridX of -1 means no cell was given, so a random clear cell is chosen first.
        if (_event.gridX == -1)
        {
            var pos = _event.parentLevel.GetRandomClearGridPos();

            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }

        var newPos = new GridPos(_event.gridX, _event.gridY);

        // If the cell does not allow items, a suitable cell is searched for starting from it. The
        // final cell is then written back into the event before placing.
        if (!_event.parentLevel.AllowsItems(_event.gridX,_event.gridY))
        {
            newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
        }

        _event.gridX = newPos.x;
        _event.gridY = newPos.y;
        
        itemSpawned.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
