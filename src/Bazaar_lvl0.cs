/*
 * The first bazaar level, which can be upgraded for 200. Upgrading clears the kingdom shop list
 * and queues a spawn of level 1. Its shop pool is three slots filled from tier 0 items only. The
 * build animation and sounds fire only outside loading, and only when the button, panel and layer
 * name are all set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bazaar_lvl0 : BuildingBase
{
	public Bazaar_lvl0()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 200;
		name = "Bazaar00";
		layerButtonName = "Bazaar0";
		overlayCenterPoint = new Vector3(7.233333f, -14.333333f, -3);
		
		spriteNum_Header = 53266;
		string _assetPath = "textures/Buildings/AdventurersGuild_lvl1";
		
		// Lists the other levels of the same building series.
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl2));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
		
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar, true);
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		
		// Reset shop
		KingdomManager.kingdom.ShopItems.Clear();
		
		// Upgrade on spawn event so creature upgrade message is not the first popup box
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl1)));
	}
	
	protected override void FireBuildAnimation()
	{
		// Pop up icon animation
		if(!InfoCarrier.GetInfoCarrier().IsLoading && buildingButton != null
			&& parentPanel != null && layerButtonName != null 
			)
		{
			EventManager.AddEvent(new AnimBuildingBuildEvent(0f, parentPanel,
				layerButtonName, buildingButton.LocalPosition){bazaar = true});			
			EventManager.AddEvent(new AudioCursedEvent(0f));
			EventManager.AddEvent(new AudioBloodpowerEvent(0f));
		}
	}
	
	public override void AddShopPool ()
	{
		// ShopCount is set before the base call so that base.AddShopPool sees this level's value.
		InfoCarrier.GetInfoCarrier().ShopCount = 3;
		
		// Add tier 0 item to shop only
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier0);
		
		base.AddShopPool();
	}
}
