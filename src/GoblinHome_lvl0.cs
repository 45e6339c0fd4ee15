/// <summary>
/// First goblin home level. It can be upgraded for 500, and Upgrade queues a spawn of
/// GoblinHome_lvl1, which lists this type as part of its series.
/// </summary>
public class GoblinHome_lvl0 : BuildingBase
{
	public GoblinHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 500;
		name = "GoblinHome00";
		layerButtonName = "GoblinQ0";
		overlayCenterPoint = new UnityEngine.Vector3(16.366667f, -16.266666f, -3f);
		spriteNum_Header = 53260;
		seriesBuildings.Add(typeof(GoblinHome_lvl1));
		flagsOn.SetFlag(10, true);
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(GoblinHome_lvl1)));
	}
}
