/// <summary>
/// First dwarf home, upgradeable for 200, series-linked to DwarfHome_lvl1 and switching on the
/// Dwarves layer flag.
/// </summary>
public class DwarfHome_lvl0 : BuildingBase
{
	public DwarfHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
		canUpgrade = true;
		upgradeCost = 200;
		name = "DwarfHome00";
		layerButtonName = "DwarfQ0";
		overlayCenterPoint = new UnityEngine.Vector3(9.966666f, -12.033334f, -3.0f);
		spriteNum_Header = 53256;
		string file = "textures/Buildings/DwarfHome_lvl0";
		seriesBuildings.Add(typeof(DwarfHome_lvl1));
		// Dwarves is switched on while this building stands.
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Dwarves, true);
	}

	/// <summary>
	/// Runs the base upgrade, then queues a spawn of the level-one home.
	/// </summary>
	public override void Upgrade()
    {
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(DwarfHome_lvl1)));
	}
}
