/*
 * Sets up the base Alchemist building on the kingdom panel, with two seal upgrade slots and its
 * two higher tiers listed as its series. Upgrade runs the base upgrade, then queues a spawn of
 * Alchemist_lvl1.
 */
using UnityEngine;

public class Alchemist : BuildingBase
{
	public Alchemist() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 1200;
		this.name = "Alchemist00";
		this.layerButtonName = "Alchemist0";
		this.overlayCenterPoint = new Vector3(2.4333334f, -6.266667f, -3f);
		this.spriteNum_Header = 53261;
		this.upgradeSlots.Add(new Alchemist_CompressionSeal());
		this.upgradeSlots.Add(new Alchemist_TransmutationSeal());
		this.seriesBuildings.Add(typeof(Alchemist_lvl1));
		this.seriesBuildings.Add(typeof(Alchemist_lvl2));
		this.flagsOn.SetFlag(12, true);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl1)));
	}
}
