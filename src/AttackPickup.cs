/// <summary>
/// Attack upgrade pickup: sets its sprite, depth priority and AttackPickupEvent as its pickup event
/// type, then calls Setup.
/// </summary>
public class AttackPickup : PickupBase
{
    public AttackPickup()
    {
        spriteName = "textures/Attackboost";
        spriteNumber = 3080;
        pickupEventType = typeof(AttackPickupEvent);
        depthPriority = 20;
        Setup();
    }

    public override string ToString()
    {
        return "Attack upgrade";
    }   
}
