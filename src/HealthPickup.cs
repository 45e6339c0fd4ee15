/// <summary>
/// Pickup that raises the player's maximum health when collected.
/// </summary>
public class HealthPickup : PickupBase
{
    public HealthPickup() : base()
    {
        spriteName = "textures/HPBoost";
        spriteNumber = 3081;
        pickupEventType = typeof(HealthPickupEvent);
        depthPriority = 20;

        Setup();
    }

    public override string ToString()
    {
        return "Health upgrade";
    }
}
