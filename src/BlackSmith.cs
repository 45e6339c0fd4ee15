/*
 * Base blacksmith building, upgradable for 200. It offers sword, shield and whistle upgrade slots,
 * lists the three other levels as its series and turns flag 65 on.
 */
using UnityEngine;

public class BlackSmith : BuildingBase
{
	public BlackSmith() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 200;
		this.name = "BlackSmith00";
        this.layerButtonName = "Blacksmith0";
		this.overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		this.spriteNum_Header = 53262;
		this.upgradeSlots.Add(new BlackSmith_Sword());
		this.upgradeSlots.Add(new BlackSmith_Shield());
		this.upgradeSlots.Add(new BlackSmith_Whistle());
		this.seriesBuildings.Add(typeof(BlackSmith_lvl1));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl2));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl3));
		this.flagsOn.SetFlag(65, true);
	}
	/// <summary>
	/// After the base upgrade, it queues a spawn of BlackSmith_lvl1, the next building in the
	/// chain.
	/// </summary>
	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl1)));
	}
}
