/// <summary>
/// Carries the AttackPickup that AttackPickupHandler rewards and then removes from the grid.
/// </summary>
public class AttackPickupEvent : GameEvent
{
    public AttackPickup item;

    public AttackPickupEvent(AttackPickup _item)
    {
        item = _item;
    }
}
