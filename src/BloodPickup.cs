/*
 * Blood pool pickup whose own graphic is made fully transparent and covered by three randomly
 * chosen, shrunken and offset splat sprites; it stays visible when the level conceals pickups.
 */
using UnityEngine;

public class BloodPickup : PickupBase
{
	public BloodPickup() : base()
	{
		spriteNumber = 0x2C00; // 0x2c00 is default blood
		pickupEventType = typeof(BloodPickupEvent);
        depthPriority = 100;
		Setup();
	}
	
	protected override void SetupGraphic() 
	{
		base.SetupGraphic();
		
		graphic.SetColor(new UnityEngine.Color(1f, 1f, 1f, 0));
		
		for (int i = 0; i < 3; ++ i)
		{
			// Random.Range with int arguments excludes the upper bound, so the variant is 0 to 4,
			// joined to the base sprite number by bitwise or.
			int tempInt = UnityEngine.Random.Range(0, 5);			
            SpriteBase splat = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x2C00 | tempInt, 1f / 1.5f, 1f / 1.5f);
			graphic.AddChild(splat);
            // Each splat is shifted by up to a third of a unit in x and in y.
            splat.transform.localPosition = new UnityEngine.Vector3(UnityEngine.Random.Range(0, 1f / 3f), UnityEngine.Random.Range(0, 1f / 3f), 0f);
		}
	}

	public override string ToString()
	{
        return "A pool o' blood. Monster variety.";
	}

	public override void Conceal(GridLevel _parentLevel)
	{
		// Instead of hiding the pool, concealment keeps its graphic shown.
		if (graphic != null)
		{
			graphic.Visible = true;
		} 
	}
}
