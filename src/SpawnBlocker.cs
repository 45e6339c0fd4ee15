/*
 * A pickup with a blank sprite, no pickup event and depth priority 110.
 */
using UnityEngine;
public class SpawnBlocker : PickupBase
{
    public SpawnBlocker()
        : base()
    {
        spriteName = "textures/Blank";
        pickupEventType = null;
        depthPriority = 110;

        Setup();
    }
}
