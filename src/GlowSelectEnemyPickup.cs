/*
 * Enemy selection effect that sets no pickup event type; its graphic is one sprite with a second
 * sprite parented at z offset +0.01, both loaded with the same 1.0666667 arguments, and it is
 * shifted by -0.033333335 on x and y after each grid placement.
 */
using UnityEngine;

public class GlowSelectEnemyPickup : PickupBase
{
	public GlowSelectEnemyPickup()
	{
		pickupEventType = null;
		depthPriority = 10;
		
		Setup();
	}
	
	protected override void SetupGraphic()
	{
		float selectTextureDiff = 1.0666667f;
		
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50178, selectTextureDiff, selectTextureDiff);
		
		SpriteBase selectGraphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50176, selectTextureDiff, selectTextureDiff);
		graphic.AddChild(selectGraphic);
		selectGraphic.transform.localPosition = new Vector3(0f, 0f, 0.01f);
	}
	
	public override string ToString()
	{
		return "Enemy selection effect";
	}
	
	public override void PlaceInGrid(GridLevel _parentLevel, int _gridX, int _gridY)
	{
		base.PlaceInGrid(_parentLevel, _gridX, _gridY);
		
		// Runs after base.PlaceInGrid, so the shift adds to whatever position that call left.
		graphic.transform.localPosition = graphic.transform.localPosition + new Vector3(-0.033333335f, -0.033333335f, 0f);
	}
}
