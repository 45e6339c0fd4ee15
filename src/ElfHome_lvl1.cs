/*
 * Defines the final elf home tier, which cannot upgrade and, unlike the first tier, lists RaceElf
 * among its race types.
 */
using UnityEngine;

public class ElfHome_lvl1 : BuildingBase
{
	public ElfHome_lvl1()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		name = "ElfHome01";
		layerButtonName = "ElfQ1";
		overlayCenterPoint = new Vector3(5.5666666f, -9.533334f, -3f);
		spriteNum_Header = 53255;
		raceTypes.Add(typeof(RaceElf));
		seriesBuildings.Add(typeof(ElfHome_lvl0));
		flagsOn.SetFlag(53, _on: true);
	}
}
