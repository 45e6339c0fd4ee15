using UnityEngine;

public class AttackPickupHandler : GameEventHandler
{
    //This event handler handles the results of the event being passed along the pipeline
    public AttackPickupHandler() : base(3)
    {
        //This store which events the event handler will respond to. Make sure it's ONLY events that it can respond to
        this.typeList.Add(typeof(AttackSpawnEvent));
        this.typeList.Add(typeof(AttackPickupEvent));
    }

    public virtual void ProcessGameEvent(AttackPickupEvent _event)
    {
        // Permanently adds 10 points to the player's bonus damage percentage.
        GameManager.player.BonusDamagePercentage += 10;
        EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
        EventManager.AddEvent(new AudioPickupEvent(0));

        // The pickup is removed from the grid right after its effects are queued.
        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }

    //AttackSpawnEvent - A level is created and needs to spawn items on it
    public virtual void ProcessGameEvent(AttackSpawnEvent _event)
    {
        // A gridX of -1 asks for a random clear position on the level.
        AttackPickup arrows = new AttackPickup();
        if(_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos();
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos checkedPos = new GridPos(_event.gridX, _event.gridY);
        // If the chosen spot does not allow items, the item moves to a suitable nearby spot and
        // the event records where it went.
        if(!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            checkedPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX , _event.gridY));
        }
        _event.gridX = checkedPos.x;
        _event.gridY = checkedPos.y;
        arrows.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
