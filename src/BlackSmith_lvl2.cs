/*
 * Second upgraded blacksmith. Its upgrade costs 1250 with a single BlackSmith_ReallyBigSword
 * upgrade slot, and it holds five item slots. It turns flag 66 off and flag 67 on, the reverse of
 * level 1.
 */
using System;
using UnityEngine;

public class BlackSmith_lvl2 : BuildingBase
{
	public BlackSmith_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 1250;
		this.name = "BlackSmith02";
        this.layerButtonName = "Blacksmith2";
		this.overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		this.overlayOffset_preps = new Vector3(-0.5f, 0f, 0f);
		this.spriteNum_Header = 53262;
		this.upgradeSlots.Add(new BlackSmith_ReallyBigSword());
		this.seriesBuildings.Add(typeof(BlackSmith));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl1));
		this.seriesBuildings.Add(typeof(BlackSmith_lvl3));
		this.flagsOff.SetFlag(66, true);
		this.flagsOn.SetFlag(67, true);
	}
	/// <summary>
	/// Five slots after the base ones, in this order: bear mace, sword, shield, badge, whistle.
	/// </summary>
	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new BlackSmith_BearMace());
		this.slots.Add(new BlackSmith_Sword());
		this.slots.Add(new BlackSmith_Shield());
		this.slots.Add(new BlackSmith_Badge());
		this.slots.Add(new BlackSmith_Whistle());
	}
	/// <summary>
	/// Queues a spawn of BlackSmith_lvl3 after the base upgrade runs.
	/// </summary>
	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl3)));
	}
	/// <summary>
	/// Upgrading unlocks once BlacksmithQuest3 appears among the completed quests. The flag is set
	/// before the base overlay runs and is never cleared here.
	/// </summary>
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		foreach (Type current in KingdomManager.questManager.CompleteQuests)
		{
			if (current == typeof(BlacksmithQuest3))
			{
				this.canUpgrade = true;
			}
		}
		base.SetStateOverlay(kingdomStates);
	}
}
