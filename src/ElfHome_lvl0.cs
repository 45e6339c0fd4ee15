/*
 * Defines the upgradable first tier of an elf home building; Upgrade runs the base upgrade and
 * then queues a BuildingSpawnEvent for ElfHome_lvl1.
 */
using UnityEngine;

public class ElfHome_lvl0 : BuildingBase
{
	public ElfHome_lvl0()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 200;
		name = "ElfHome00";
		layerButtonName = "ElfQ0";
		overlayCenterPoint = new Vector3(5.5666666f, -9.533334f, -3f);
		spriteNum_Header = 53255;
		seriesBuildings.Add(typeof(ElfHome_lvl1));
		flagsOn.SetFlag(5, _on: true);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(ElfHome_lvl1)));
	}
}
