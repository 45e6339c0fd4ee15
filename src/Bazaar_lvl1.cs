/*
 * The second bazaar level: four shop slots drawn from tier 1 and quest item types. It becomes
 * upgradable, for 600, only after BazaarQuest3 is completed. Upgrading queues a spawn of level 2.
 * Its layer flags turn the Bazaar0 layer on and Bazaar1 off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_lvl1 : BuildingBase
{
	public Bazaar_lvl1()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		// Starts out locked, and SetStateOverlay unlocks it once the required quest is done.
		canUpgrade = false;
		upgradeCost = 600;
		name = "Bazaar01";
		layerButtonName = "Bazaar1";
		overlayCenterPoint = new Vector3(7.1f, -14.933333f, -3);
		spriteNum_Header = 53266;
		
		string _assetPath = "textures/Buildings/AdventurersGuild_lvl1";
		
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl2));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
		
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar0, true);
		flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar1, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		// none unique
	}
	
	public override void AddShopPool ()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 4;
		
		// Add tier 1 and quest items to shop
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		// Quest items are added after tier 1, so they come later in the shop list.
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		
		base.AddShopPool();
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		
		// Upgrade on spawn event so creature upgrade message is not the first popup box
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl2)));
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		foreach(Type completedQuest in KingdomManager.questManager.CompleteQuests)
		{
			// Only sets canUpgrade to true and never back to false, so the unlock stays for this
			// instance.
			if(completedQuest == typeof(BazaarQuest3))
			{
				canUpgrade = true;
			}
		}
		// The base call comes after the check, so the overlay it builds already reflects the
		// unlocked state.
		base.SetStateOverlay(kingdomStates);
	}
}
