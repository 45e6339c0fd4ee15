/// <summary>
/// Final dwarf home: it cannot upgrade, adds RaceDwarf to its race types and links back to
/// DwarfHome_lvl0 in its series.
/// </summary>
public class DwarfHome_lvl1 : BuildingBase
{
	public DwarfHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
		canUpgrade = false;
		name = "DwarfHome01";
		layerButtonName = "DwarfQ1";
		overlayCenterPoint = new UnityEngine.Vector3(9.966666f, -12.033334f, -3.0f);
		spriteNum_Header = 53256;
		string file = "textures/Buildings/DwarfHome_lvl1";
		raceTypes.Add(typeof(RaceDwarf));
		seriesBuildings.Add(typeof(DwarfHome_lvl0));
		flagsOn.SetFlag(56, true);
	}
}
