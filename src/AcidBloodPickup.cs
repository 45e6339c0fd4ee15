/*
 * Pickup that raises AcidBloodPickupEvent and draws three randomly chosen, randomly offset child
 * sprites on top of its base graphic.
 */
using System;

public class AcidBloodPickup : PickupBase
{
    public AcidBloodPickup()
    {
        spriteNumber = 11270;
        pickupEventType = typeof(AcidBloodPickupEvent);
        depthPriority = 100;
        Setup();
    }

    protected override void SetupGraphic()
    {
        base.SetupGraphic();
        for (int i = 0; i < 3; i++)
        {
            // Integer Random.Range excludes its upper bound, so num is 5 to 8. The low bits of
            // 11264 are zero, so the OR works as addition and gives 11269 to 11272.
            int num = UnityEngine.Random.Range(5, 9);
            SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(11264 | num, 0.6666667f, 0.6666667f);
            graphic.AddChild(spriteFromNumber);
            // Each child is placed at a random offset of up to a third of a unit on x and y.
            spriteFromNumber.transform.localPosition = new UnityEngine.Vector3(UnityEngine.Random.Range(0f, 0.33333334f), UnityEngine.Random.Range(0f, 0.33333334f), 0f);
        }
    }

    public override string ToString()
    {
        return "A pool o' corrosive blood. Monster variety.";
    }
}
