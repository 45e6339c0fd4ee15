/*
 * Builds a necro-themed labyrinth challenge level in which mana pickups are exchanged for health
 * and attack pickups. The constructor sets enemy bounds, toughness, boss and songs. Build picks
 * four enemy types and the generator and adds a challenge reward handler. SetGlyphs replaces the
 * pool and sets glyph priority to 2. PlaceEnemies queues zombies before base placement, and
 * PopulatePickups swaps the mana entries once the base has filled the list. The empty PlaceAltars
 * override adds no altars.
 */
using System;
using System.Collections.Generic;

public class SilverPriestDungeon : DungeonBuilderBase
{
	public SilverPriestDungeon()
	{
		enemyLowerBound = 0.3f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.4f;
		enemyDamageToughness = 1.4f;
		
		// The boss list is not cleared first, so this adds to whatever the base constructor put
		// there.
		bossTypeList.Add(typeof(SilverPriestBoss));
		
		introSongList.Clear();
		introSongList.Add("GrottoIntro");
		
		normalSongList.Clear();
		normalSongList.Add("GrottoLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));

        // Built after the enemy list is set, so the level is generated with these four types in
        // place.
        BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 3, 20, true), new NecroTileset(), _isRoot);
		
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

    protected override void PlaceAltars()
    {
    }

	public override void SetGlyphs()
	{
        base.SetGlyphs();

		// Replaces the base pool; building glyphs are appended below, so duplicates are possible.
		glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(SummonGlyph),
			typeof(SwapGlyph),
        };
		
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }


		glyphPriority = 2;
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Nine zombies at levels 1 through 9, each given a default GridPos rather than a chosen
		// cell.
		for (int i = 1; i < 10; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), i, myGrid, new GridPos()));
		}

		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();

		// Matches are collected first and removed in a second loop, because changing a standard
		// .NET collection while a foreach enumerates it makes the enumerator throw.
		List<SpawnPickupEventBase> unwantedItems = new List<SpawnPickupEventBase>();
		foreach (SpawnPickupEventBase item in itemList)
		{
			//removing mana potions
			if (item.GetType() == typeof(ItemSpawnEvent) && ((ItemSpawnEvent)item).item.GetType() == typeof(ManaPotionItem))
			{
				unwantedItems.Add(item);
			}
			if (item.GetType() == typeof(ManaSpawnEvent))
			{
				unwantedItems.Add(item);
			}
		}

		foreach (SpawnPickupEventBase item in unwantedItems)
		{
			itemList.Remove(item);

			// For each removed entry a replacement is requested: a health potion item event for a
			// mana potion, or an attack spawn event for a mana spawn.
			if (item is ItemSpawnEvent && ((ItemSpawnEvent)item).item.GetType() == typeof(ManaPotionItem))
			{
				AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(HealthPotionItem)));
			}
			if (item.GetType() == typeof(ManaSpawnEvent))
			{
				AddItemEvent(typeof(AttackSpawnEvent));
			}
		}
	}
}
