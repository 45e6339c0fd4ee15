/// <summary>
/// Final goblin home level. It cannot be upgraded, it adds the goblin race, and building it
/// completes GoblinBuildQuest1.
/// </summary>
public class GoblinHome_lvl1 : BuildingBase
{
	public GoblinHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		name = "GoblinHome01";
		layerButtonName = "GoblinQ1";
		overlayCenterPoint = new UnityEngine.Vector3(16.366667f, -16.266666f, -3f);
		spriteNum_Header = 53260;
		raceTypes.Add(typeof(RaceGoblin));
		seriesBuildings.Add(typeof(GoblinHome_lvl0));
		flagsOn.SetFlag(77, true);
	}
}
