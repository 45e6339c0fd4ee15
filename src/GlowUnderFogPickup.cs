/// <summary>
/// Same as GlowOverFogPickup except that the particle highlight sits at local z = 0 on its hidden,
/// transparent blank sprite; it is built when GlowSpawnEvent.aboveFog is false and removed via
/// GlowPickupEvent.
/// </summary>
public class GlowUnderFogPickup : PickupBase
{
	public GlowUnderFogPickup()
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
		point.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
	}
	
	public override string ToString()
	{
		return "glow bitches!";
	}
}
