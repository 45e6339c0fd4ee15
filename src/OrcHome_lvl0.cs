/*
 * Upgradeable base level of the orc home; Upgrade runs the base upgrade first and then queues a
 * spawn of OrcHome_lvl1.
 */
using UnityEngine;

public class OrcHome_lvl0 : BuildingBase
{
	public OrcHome_lvl0()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		// Upgrading costs 500. Orcs is set, and the series links to OrcHome_lvl1.
		upgradeCost = 500;
		name = "OrcHome00";
		layerButtonName = "OrcQ0";
		// The overlay point and header sprite match those of OrcHome_lvl1.
		overlayCenterPoint = new Vector3(4.366667f, -2.1f, -3f);
		spriteNum_Header = 53258;
		seriesBuildings.Add(typeof(OrcHome_lvl1));
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Orcs, _on: true);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(OrcHome_lvl1)));
	}
}
