/*
 * First upgraded blacksmith. Its upgrade costs 600 and offers a bear mace and a badge. Its slots
 * keep sword, shield and whistle, and it turns flag 66 on and flag 67 off. Upgrading stays off
 * until BlacksmithQuest2 is complete.
 */
using System;
using UnityEngine;

public class BlackSmith_lvl1 : BuildingBase
{
	public BlackSmith_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 600;
		this.name = "BlackSmith01";
        this.layerButtonName = "Blacksmith1";
		this.overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		this.overlayOffset_preps = new Vector3(-0.5f, 0f, 0f);
		this.spriteNum_Header = 53262;
		this.upgradeSlots.Add(new BlackSmith_BearMace());
		this.upgradeSlots.Add(new BlackSmith_Badge());
		this.seriesBuildings.Add(typeof(BlackSmith));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl2));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl3));
		this.flagsOn.SetFlag(66, true);
		this.flagsOff.SetFlag(67, true);
	}
	/// <summary>
	/// Each call also queues an AccoladeAvailableEvent for a new PuristAccolade, after the three
	/// slots are added.
	/// </summary>
	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new BlackSmith_Sword());
		this.slots.Add(new BlackSmith_Shield());
		this.slots.Add(new BlackSmith_Whistle());
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl2)));
	}
	/// <summary>
	/// Only ever sets canUpgrade to true, never back to false, and does so before the base call so
	/// the overlay sees the new value.
	/// </summary>
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		foreach (Type current in KingdomManager.questManager.CompleteQuests)
		{
			if (current == typeof(BlacksmithQuest2))
			{
				this.canUpgrade = true;
			}
		}
		base.SetStateOverlay(kingdomStates);
	}
}
