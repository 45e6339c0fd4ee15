/*
 * Top Blacksmith tier: it can't be upgraded further, costs nothing to upgrade, records the three
 * earlier tiers as its series and offers six item slots after the base slots.
 */
using UnityEngine;

public class BlackSmith_lvl3 : BuildingBase
{
	public BlackSmith_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 0;
        name = "BlackSmith03";
        layerButtonName = "Blacksmith3";
		overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);	
		overlayOffset_preps = new Vector3(-0.5f, 0, 0);
        spriteNum_Header = 53262;

        // Earlier tiers of the same building, listed lowest first.
        seriesBuildings.Add(typeof(BlackSmith));
        seriesBuildings.Add(typeof(BlackSmith_lvl1));
        seriesBuildings.Add(typeof(BlackSmith_lvl2));

		flagsOn.SetFlag(66, true);
	}

	protected override void SetupSlots()
	{ 
		// Base slots are set up first, and the six Blacksmith items are appended after them in
		// this order.
		base.SetupSlots ();

		slots.Add(new BlackSmith_BearMace());
		slots.Add(new BlackSmith_Sword()); 
		slots.Add(new BlackSmith_Shield());
		slots.Add(new BlackSmith_Badge());
		slots.Add(new BlackSmith_Whistle());
		slots.Add(new BlackSmith_ReallyBigSword());
	}
}
