/*
 * Decorative pickup with no pickup event. Its graphic is a fixed base sprite with two children: a
 * randomly chosen sprite jittered up to 0.2 each way, and a random overlay at half transparency.
 */
using UnityEngine;
public class BossAura : PickupBase
{
	public BossAura()
	{
		spriteNumber = GetRandomSpriteNumber();
		pickupEventType = null;
		depthPriority = 110;
		Setup();
	}
	protected int GetRandomSpriteNumber()
	{
		// Random.Range(0f, 1f) exceeds 0.2222 about 78% of the time; Unity's integer Range
		// excludes its maximum, so this branch ORs in a value from 9 to 14.
		if (Random.Range(0f, 1f) > 0.222222224f)
		{
			return 46080 | Random.Range(9, 15);
		}
		// Random.Range(9, 10) always returns 9, so this rarer branch always yields the same sprite
		// number.
		return 17408 | Random.Range(9, 10);
	}
	protected override void SetupGraphic()
	{
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(17419, 1f, 1f);
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
		graphic.AddChild(spriteFromNumber);
		// The small z offset separates the child from the base sprite in depth.
		spriteFromNumber.transform.localPosition = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), -0.005f);
		// The overlay variant is 0 to 3, drawn at the base's origin with 50% alpha.
		spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(11264 | Random.Range(0, 4), 1f, 1f);
		graphic.AddChild(spriteFromNumber);
		spriteFromNumber.transform.localPosition = default(Vector3);
		spriteFromNumber.SetColor(new Color(1f, 1f, 1f, 0.5f));
	}
	/// <summary>
	/// Empty override, so calling Conceal on this pickup does nothing.
	/// </summary>
	public override void Conceal(GridLevel _parentLevel)
	{
	}
}
