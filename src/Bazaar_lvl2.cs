/*
 * The third bazaar level, upgradable for 1250 once BazaarQuest5 is completed. Upgrading queues
 * level 3. Its slots add the summon shop and the apothecary. Each time the slots are set up, the
 * Purist accolade is announced as available. The shop has six slots: tier 1 items, an alchemist
 * quest stone while AlchemistQuest is active, and then the quest item pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_lvl2 : BuildingBase
{
	public Bazaar_lvl2()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 1250;
		name = "Bazaar02";
		layerButtonName = "Bazaar2";
		overlayCenterPoint = new Vector3(7.1f, -14.933333f, -3);
		spriteNum_Header = 53266;
		
		string _assetPath = "textures/Buildings/AdventurersGuild_lvl1";
		
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
		
		flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar0, true);
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar1, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());
		
		
		// Raised on every SetupSlots call, not just once.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
	
	public override void AddShopPool ()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 6;
		
		// Add tier 1 items to shop
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		
		// Only the current quest list is checked, so the stone is offered only while the alchemist
		// quest is active.
		bool gotQuest = false;
		foreach(QuestBase _quest in KingdomManager.questManager.CurrentQuests)
		{
			if(_quest.GetType() == typeof(AlchemistQuest))
			{
				gotQuest = true;
			}
		}
		
		if (gotQuest == true)
		{
			KingdomManager.kingdom.ShopItems.Add(typeof(AlchemistQuestStoneItem));
		}
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		// Logs the size of the quest pool that was just added.
		Debug.Log("NUMBER OF QUEST ITEMS:"+InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		
		base.AddShopPool();
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		
		// Upgrade on spawn event so creature upgrade message is not the first popup box
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl3)));
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		foreach(Type completedQuest in KingdomManager.questManager.CompleteQuests)
		{
			// Same one-way unlock as level 1, keyed on a later quest.
			if(completedQuest == typeof(BazaarQuest5))
			{
				canUpgrade = true;
			}
		}
		base.SetStateOverlay(kingdomStates);
	}
}
