/*
 * Builds an easy swamp level for the fighter quest where the random enemy list is emptied and
 * enemies come from explicit spawns instead: two Gorgons at each level from 1 to 7, twenty-five
 * level-1 goats and a level-8 GorgonBoss. Build also gives the player a SummonGlyph and a
 * PetrifyGlyph. Altars are suppressed, and the glyph pool holds only those two glyph types.
 */
using UnityEngine;

public class EasyFighterDungeon : DungeonBuilderBase {
	public EasyFighterDungeon() {
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;
		bossTypeList.Add( typeof( GorgonBoss ) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;

		introSongList.Clear();
		introSongList.Add("SwampIntro");
		normalSongList.Clear();
		normalSongList.Add("SwampLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot ) {
		base.Build( _gridManager, _isRoot );
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// The list stays empty; this level's enemies come from the spawn events queued in
		// PlaceEnemies.
		enemyTypeList.Clear();

		BuildLevel(_gridManager, new OpenAreaGenerator(20, 18, 18, 1, 5, false), new SwampTileset(), _isRoot);

		InventoryItem summon = new SummonGlyph();
		// Both starting glyphs get ConversionValue -1 before being added to the player's
		// inventory.
		summon.ConversionValue = -1;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), summon));

		InventoryItem petrify = new PetrifyGlyph();
		petrify.ConversionValue = -1;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), petrify));
	}

	/// <summary>
	/// The empty override means this level places no altars.
	/// </summary>
	protected override void PlaceAltars() {
	}

	public override void PlaceEnemies( float _placeWeight, float _upperBound ) {
		base.PlaceEnemies( _placeWeight, _upperBound );

		// i runs from 1 to 7 with two Gorgons queued per pass, giving 14 in all.
		for (int i = 1; i < 8; i++) {
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), i, myGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), i, myGrid, new GridPos(), null));
		}
		for (int i = 0; i < 25; i++) {
			EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyFighterGoat), 1, myGrid, new GridPos(), null));
		}

		// The boss is queued last, at level 8, one above the highest Gorgon.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GorgonBoss), 8, myGrid, new GridPos(), null));
	}

	public override void SetGlyphs() {
		base.SetGlyphs();

		// Each type is listed three times, and glyphNumber is set to 0 afterwards.
		glyphPool = new System.Collections.Generic.List<System.Type>();
		glyphPool.Add(typeof(SummonGlyph));
		glyphPool.Add(typeof(SummonGlyph));
		glyphPool.Add(typeof(SummonGlyph));
		glyphPool.Add(typeof(PetrifyGlyph));
		glyphPool.Add(typeof(PetrifyGlyph));
		glyphPool.Add(typeof(PetrifyGlyph));
		glyphNumber = 0;
	}
}
