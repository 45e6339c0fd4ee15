/*
 * A minotaur dungeon variant with SilverBerserkerBoss as its only boss, toughness factors of 1,
 * den music and empty region pools. Build queues ten BerserkerJuiceItem and five WallCrunchItem
 * for the player and registers SilverBerserkerHandler and ChallengeRewardHandler. PopulatePickups
 * trades mana pickups for health ones, glyphs and altars are turned off, and FinalisePickups
 * unregisters the MinotaurDungeonHandler once the base has finalised.
 */
using System.Collections.Generic;

public class SilverBerserkerDungeon : MinotaurDungeon
{
	public SilverBerserkerDungeon() : base()
	{
		this.enemyHealthToughness = 1f;
		this.enemyDamageToughness = 1f;
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(SilverBerserkerBoss));
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
		this.introSongList.Clear();
		this.introSongList.Add("DenIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("DenLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		for (int i = 0; i < 10; i++)
		{
			InventoryItem juiceItem = new BerserkerJuiceItem();
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), juiceItem));
		}
		for (int j = 0; j < 5; j++)
		{
			InventoryItem wallCrunchItem = new WallCrunchItem();
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), wallCrunchItem));
		}
		EventManager.AddHandler(new SilverBerserkerHandler());
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// The boss list is reset here as well as in the constructor, so the berserker is the boss
		// at placement time.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(SilverBerserkerBoss));
		// The enemy list is edited before the base call, so the changes are in place when
		// base.PlaceEnemies runs.
		this.enemyTypeList.Add(typeof(AcidPlant));
		this.enemyTypeList.Add(typeof(ErodePlant));
		this.enemyTypeList.Add(typeof(PoisonPlant));
		this.enemyTypeList.Remove(typeof(Gorgon));
		this.enemyTypeList.Remove(typeof(Goblin));
		this.enemyTypeList.Add(typeof(Djinn));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Set after base.SetGlyphs, so whatever count the base chose is overridden to zero.
		this.glyphNumber = 0;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		// Changing itemList inside the foreach over it would invalidate the enumerator, so matches
		// are gathered first and removed in a second loop.
		List<SpawnPickupEventBase> toReplace = new List<SpawnPickupEventBase>();
		foreach (SpawnPickupEventBase spawnPickupEventBase in this.itemList)
		{
			// Two kinds of entry match: an ItemSpawnEvent whose item is exactly ManaPotionItem,
			// and any ManaSpawnEvent.
			if (spawnPickupEventBase.GetType() == typeof(ItemSpawnEvent) && ((ItemSpawnEvent)spawnPickupEventBase).item.GetType() == typeof(ManaPotionItem))
			{
				toReplace.Add(spawnPickupEventBase);
			}
			if (spawnPickupEventBase.GetType() == typeof(ManaSpawnEvent))
			{
				toReplace.Add(spawnPickupEventBase);
			}
		}
		foreach (SpawnPickupEventBase spawnPickupEventBase2 in toReplace)
		{
			this.itemList.Remove(spawnPickupEventBase2);
			if (spawnPickupEventBase2 is ItemSpawnEvent && ((ItemSpawnEvent)spawnPickupEventBase2).item.GetType() == typeof(ManaPotionItem))
			{
				// Each removed entry gets one replacement: 3 mana potions and 2 mana spawns turn
				// into 3 health potion item events and 2 HealthSpawnEvents.
				this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
				{
					this.MakeTypeChooser(typeof(HealthPotionItem))
				});
			}
			if (spawnPickupEventBase2.GetType() == typeof(ManaSpawnEvent))
			{
				this.AddItemEvent(typeof(HealthSpawnEvent), new object[0]);
			}
		}
	}

	/// <summary>
	/// Empty, so this dungeon places no altars.
	/// </summary>
	protected override void PlaceAltars()
	{
	}

	protected override void FinalisePickups()
	{
		base.FinalisePickups();
		// Removed only after base.FinalisePickups, so the base finalise still runs with the
		// handler registered.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MinotaurDungeonHandler)));
	}
}
