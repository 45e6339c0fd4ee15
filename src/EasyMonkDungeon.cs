/*
 * Builds an easy jungle labyrinth for the monk quest, with one child sub-dungeon. Build sets the
 * enemy mix, generates the level with EasyMonkLabyrinthGenerator on the forest tileset and
 * registers EasyMonkHandler. Altars and shops are turned off by empty overrides. PopulatePickups
 * reworks the restorative pickups so mana sources become health potions or attack spawns.
 */
using UnityEngine;
using System.Collections;

public class EasyMonkDungeon : DungeonBuilderBase {
	public EasyMonkDungeon() {
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 0.9f;
		enemyDamageToughness = 0.9f;

		bossTypeList.Add( typeof( EasyMonkBoss ) );

		childDungeons.Add(new EasyMonkSubDungeon());

		trophyDrops = false;
		difficultyRating = Difficulty.Easy;

		introSongList.Clear();
		introSongList.Add("JungleIntro");
		normalSongList.Clear();
		normalSongList.Add("JungleLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot ) {
		base.Build( _gridManager, _isRoot );
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(EasyMonkMeat));
		enemyTypeList.Add(typeof(Gorgon));

		BuildLevel( _gridManager, new EasyMonkLabyrinthGenerator( true, 3, 45, false ), new ForestTileset(), _isRoot );

		EventManager.AddHandler( new EasyMonkHandler() );
	}

	protected override void PlaceAltars() {
	}

	public override void PlaceShops() {
	}

	public override void SetGlyphs() {
		base.SetGlyphs();

		glyphPool = new System.Collections.Generic.List<System.Type>();
		glyphPool.Add( typeof( RevealGlyph ) );
		glyphPool.Add( typeof( MightGlyph ) );
		glyphPool.Add( typeof( SummonGlyph ) );
		glyphNumber = 3;
	}

	public override void PopulatePickups() {
		base.PopulatePickups();

		// Matches are gathered first and removed in a second loop, because removing from itemList
		// inside the foreach would break its enumeration.
		ArrayList killList = new ArrayList();
		foreach (SpawnPickupEventBase spawnEvent in itemList) {
			// These are exact type checks, so subclasses of these events or items are not matched.
			if (spawnEvent.GetType() == typeof( ItemSpawnEvent )) {
				if (((ItemSpawnEvent)spawnEvent).item.GetType() == typeof( ManaPotionItem )) {
					killList.Add( spawnEvent );
				}
				if (((ItemSpawnEvent)spawnEvent).item.GetType() == typeof( HealthPotionItem )) {
					killList.Add( spawnEvent );
				}
			}
			if (spawnEvent.GetType() == typeof(ManaSpawnEvent)) {
				killList.Add( spawnEvent );
			}
		}

		// Each removed mana potion is replaced by a health potion, and each ManaSpawnEvent by an
		// AttackSpawnEvent. Removed health potions are not replaced, so 2 mana potions, 3 health
		// potions and 1 mana spawn become 2 health potions and 1 attack spawn.
		foreach (object spawnEvent in killList) {
			itemList.Remove( (SpawnPickupEventBase)spawnEvent );

			if (spawnEvent is ItemSpawnEvent && ((ItemSpawnEvent)spawnEvent).item.GetType() == typeof( ManaPotionItem )) {
				AddItemEvent( typeof( ItemSpawnEvent ), new object[] { MakeTypeChooser( typeof( HealthPotionItem ) ) } );
			}
			if (spawnEvent.GetType() == typeof( ManaSpawnEvent )) {
				AddItemEvent( typeof( AttackSpawnEvent ), new object[0] );
			}
		}
	}
}
