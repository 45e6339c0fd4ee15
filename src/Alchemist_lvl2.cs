/*
 * The top Alchemist tier: it is marked as not upgradable, has no Upgrade override, and turns flag
 * 92 off and flag 93 on. Its overlay rebuild matches Alchemist_lvl1. Its slots add the
 * translocation seal to the two seals the lower tier offers, and it queues no accolade event.
 */
using System;
using UnityEngine;

public class Alchemist_lvl2 : BuildingBase
{
	public Alchemist_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 100;
		this.name = "Alchemist02";
		this.layerButtonName = "Alchemist2";
		this.overlayCenterPoint = new Vector3(2.4333334f, -6.266667f, -3f);
		this.spriteNum_Header = 53261;
		this.seriesBuildings.Add(typeof(Alchemist));
		this.seriesBuildings.Add(typeof(Alchemist_lvl1));
		this.flagsOff.SetFlag(92, true);
		this.flagsOn.SetFlag(93, true);
	}

	protected override void SetupRaceClassOverlayButtons()
	{
		// These are cleared before each rebuild so repeated SetStateOverlay calls do not
		// accumulate entries from earlier passes.
		this.raceClassTypes.Clear();
		this.possibleClassTypes.Clear();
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
		// The overlay is rebuilt first so the base overlay reads the current unlocks.
		this.SetupRaceClassOverlayButtons();
		base.SetStateOverlay(kingdomStates);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new Alchemist_CompressionSeal());
		this.slots.Add(new Alchemist_TransmutationSeal());
		this.slots.Add(new Alchemist_TranslocationSeal());
	}
}
