/*
 * The second Alchemist tier, with an upgrade slot for the translocation seal and slot setup that
 * adds the compression and transmutation seals. Its race and class overlay is built from completed
 * quests. SetStateOverlay rebuilds that overlay before the base draws it, and Upgrade queues a
 * spawn of Alchemist_lvl2.
 */
using System;
using UnityEngine;

public class Alchemist_lvl1 : BuildingBase
{
	public Alchemist_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 1200;
		this.name = "Alchemist01";
		this.layerButtonName = "Alchemist1";
		this.overlayCenterPoint = new Vector3(2.7f, -6.2f, -3f);
		this.spriteNum_Header = 53261;
		this.upgradeSlots.Add(new Alchemist_TranslocationSeal());
		this.seriesBuildings.Add(typeof(Alchemist));
		this.seriesBuildings.Add(typeof(Alchemist_lvl2));
		this.flagsOn.SetFlag(92, true);
	}

	protected override void SetupRaceClassOverlayButtons()
	{
		// Clearing both collections first lets every SetStateOverlay call rebuild them from
		// scratch instead of stacking entries.
		this.raceClassTypes.Clear();
		this.possibleClassTypes.Clear();
		// Example: if only VampireClassQuest and GorgonClassQuest are complete, possibleClassTypes
		// ends with ClassVampire and ClassGorgon, in the order those quests appear in
		// CompleteQuests.
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(HalfDragonQuest))
			{
				this.raceClassTypes.Add(typeof(RaceHalfDragon), typeof(ClassHalfDragon));
				this.possibleClassTypes.Add(typeof(ClassHalfDragon));
			}
			if (type == typeof(VampireClassQuest))
			{
				this.raceClassTypes.Add(typeof(RaceVampire), typeof(ClassVampire));
				this.possibleClassTypes.Add(typeof(ClassVampire));
			}
			if (type == typeof(GorgonClassQuest))
			{
				this.raceClassTypes.Add(typeof(RaceGorgon), typeof(ClassGorgon));
				this.possibleClassTypes.Add(typeof(ClassGorgon));
			}
		}
		base.SetupRaceClassOverlayButtons();
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		this.SetupRaceClassOverlayButtons();
		base.SetStateOverlay(kingdomStates);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new Alchemist_CompressionSeal());
		this.slots.Add(new Alchemist_TransmutationSeal());
		// The PuristAccolade availability event is queued on each SetupSlots run, after the slots
		// are in place.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl2)));
	}
}
