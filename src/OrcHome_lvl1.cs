/*
 * Final orc home level: it can't be upgraded, adds RaceOrc to raceTypes, links back to
 * OrcHome_lvl0 and turns on the Orcs1 layer flag.
 */
using UnityEngine;

public class OrcHome_lvl1 : BuildingBase
{
	public OrcHome_lvl1()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		name = "OrcHome01";
		layerButtonName = "OrcQ1";
		overlayCenterPoint = new Vector3(4.366667f, -2.1f, -3f);
		spriteNum_Header = 53258;
		raceTypes.Add(typeof(RaceOrc));
		seriesBuildings.Add(typeof(OrcHome_lvl0));
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Orcs1, _on: true);
	}

	/// <summary>
	/// Drains the InfoCarrier UpgradeSlots list from the front, queuing one LoadSlotEvent tagged
	/// with this type's name per slot, so the list is empty afterwards.
	/// </summary>
	protected override void SetupSlots()
	{
		while (InfoCarrier.GetInfoCarrier().UpgradeSlots.Count > 0)
		{
			Debug.Log("This is what's doing it");
			EventManager.AddEvent(new LoadSlotEvent(GetType().ToString(), InfoCarrier.GetInfoCarrier().UpgradeSlots[0]));
			InfoCarrier.GetInfoCarrier().UpgradeSlots.RemoveAt(0);
		}
	}
}
