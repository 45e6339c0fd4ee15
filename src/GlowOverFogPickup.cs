/// <summary>
/// A 1x1 particle highlight, parented to a hidden, fully transparent blank sprite at local z = -3
/// (GlowUnderFogPickup uses 0), forms this pickup; its pickup event type is GlowPickupEvent, depth
/// priority 10.
/// </summary>
public class GlowOverFogPickup : PickupBase
{
	public GlowOverFogPickup()
	{
		pickupEventType = typeof(GlowPickupEvent);
		depthPriority = 10;
		
		Setup();
	}
	
	protected override void SetupGraphic()
	{
		graphic = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.SetColor(new UnityEngine.Color(0f, 0f, 0f, 0f));
		graphic.Visible = false;
		
		AnimParticlesMesh point = AnimTutorialHighlight.CreateNew(1f, 1f);
		graphic.AddChild(point);
		point.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -3f);
	}
	
	public override string ToString()
	{
		return "glow bitches!";
	}
}
