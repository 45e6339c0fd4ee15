/*
 * The final bazaar level. It buys and sells lockerable items and cannot be upgraded further. It
 * adds the quest item and tier 3 preparation slots. If the player carries sellable loot and the
 * locker tutorial quest is neither done nor active, that quest is queued. Its eight shop slots add
 * tier 3 items after the quest pool. Its interest indicator stays lit only when more veto slots
 * are available.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_lvl3 : BuildingBase
{
	public Bazaar_lvl3()
		: base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 200;
		name = "Bazaar03";
		layerButtonName = "Bazaar3";
		overlayCenterPoint = new Vector3(7.1f, -14.933333f, -3);
		spriteNum_Header = 53266;
		
		string _assetPath = "textures/Buildings/AdventurersGuild_lvl1";
		
		// Sets the item types this level deals in. The loot check in SetupSlots reads them back
		// through SalesItemTypes.
		salesInteractionTypes = InventoryItemType.Lockerable;
		
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl2));
		
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar0, true);
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Bazaar1, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());
		slots.Add(new Bazaar_QuestItems());
		slots.Add(new Bazaar_Tier3Items());
		
		
		// Treats the tutorial as done if it is either completed or currently active, so it is
		// never queued twice.
		bool alreadyDone = false;
		foreach(Type _questType in KingdomManager.questManager.CompleteQuests)
		{
			if(_questType == typeof(AdvisorTutLockerQuest))
			{
				alreadyDone = true;
			}
		}
		foreach(QuestBase _quest in KingdomManager.questManager.CurrentQuests)
		{
			if(_quest.GetType () == typeof(AdvisorTutLockerQuest))
			{
				alreadyDone = true;
			}
		}
		
		bool isSelling=false;
		// Loot can be null, for example when there is no saved loot, and then no tutorial is
		// triggered.
		if(InfoCarrier.GetInfoCarrier().LootData.loot!=null)
		{
			foreach(InventoryItem _item in InfoCarrier.GetInfoCarrier().LootData.loot)
			{
				// A bitwise match: any single shared flag with the sales types counts as sellable.
				if((_item.ItemType & SalesItemTypes) > 0)
				{
					isSelling = true;
				}
			}
		}
		if(!alreadyDone && isSelling)
		{
			EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutLockerQuest)));
		}
	}
	
	public override void AddShopPool ()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 8;
		
		// Add tier 1 items to shop
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		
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
		// Tier 3 is appended after the quest pool, so those types come last.
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier3);
		Debug.Log("NUMBER OF QUEST ITEMS:"+InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		
		base.AddShopPool();
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// The base call runs first so that interestIndicator.Visible reflects the base logic
		// before it is narrowed here.
		base.SetStateOverlay(kingdomStates);
		if(kingdomStates == KingdomState.Building && interestIndicator.Visible)
		{	//logic to determine whether to be highlighted
			bool moreVetos = false;
			// More than four veto items counts, for example 5 keeps the indicator lit, while 4
			// does not unless a veto quest is completed.
			if(KingdomManager.kingdom.VetoItems.Count > 4)
			{
				moreVetos = true;
			}
			
			foreach(Type _questType in KingdomManager.questManager.CompleteQuests)
			{
				// Any one of these four completed quests is enough, and the loop stops at the
				// first match.
				if(
					_questType == typeof(VetoSlotMultiQuest_Guild)
					|| _questType == typeof(VetoSlotMultiQuest_Thief)
					|| _questType == typeof(VetoSlotMultiQuest_Church)
					|| _questType == typeof(VetoSlotMultiQuest_Wizard))
				{
					moreVetos = true;
					break;
				}
			}
			
			// This can only hide an indicator the base showed. It never lights one the base left
			// hidden.
			interestIndicator.Visible = moreVetos;
		}
	}
}
