/*
 * Builds one easy grotto-themed level for the crusader quest. The constructor fixes the enemy
 * density bounds, the boss and the music. Build sets the enemy mix, generates an island layout on
 * the damp tileset and registers EasyCrusaderHandler. The other overrides narrow shops, altars and
 * glyphs to fixed lists and queue one extra pickup. Trophy drops are off, and the run is marked as
 * not a value dungeon.
 */
using UnityEngine;

public class EasyCrusaderDungeon : DungeonBuilderBase {
	public EasyCrusaderDungeon() {
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		bossTypeList.Add( typeof( EasyCrusaderBoss ) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;

		introSongList.Clear();
		introSongList.Add("GrottoIntro");
		normalSongList.Clear();
		normalSongList.Add("GrottoLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot ) {
		base.Build( _gridManager, _isRoot );
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Ratling));
		enemyTypeList.Add(typeof(Ratling));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Serpent));

		BuildLevel( _gridManager, new IslandGenerator( 20, 20, 3.0f, 4.0f, true, true, 0, false), new DungeonDampTileset(), _isRoot );

		// Registered on each Build call; the handler adjusts the conversion value of glyph items
		// that spawn.
		EventManager.AddHandler( new EasyCrusaderHandler() );

	}

	public override void PlaceShops() {
		InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
		// The shop list is replaced only when at least one shop is due, but base.PlaceShops runs
		// either way.
		if (infoCarrier.ShopCount > 0) {
			infoCarrier.ShopItemTypes.Clear();
			infoCarrier.ShopItemTypes.Add( typeof( HealthPendantItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( FineSwordItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( SpoonItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( BloodySigilItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( WallCrunchItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( TowerShieldItem ) );
			infoCarrier.ShopItemTypes.Add( typeof( ManaPendantItem ) );
		}
		base.PlaceShops();
	}

	protected override void PlaceAltars() {
		// The base altar placement is not called here, so GodPactmaker is the only god type
		// listed.
		godTypeList.Clear();
		godTypeList.Add( typeof( GodPactmaker  ) );
	}

	public override void SetGlyphs() {
		base.SetGlyphs();

		// A fresh list replaces whatever base.SetGlyphs put in the pool; glyphNumber is then set
		// to 5, matching the five types listed.
		glyphPool = new System.Collections.Generic.List<System.Type>();
		glyphPool.Add( typeof( FireballGlyph    ) );
		glyphPool.Add( typeof( MightGlyph       ) );
		glyphPool.Add( typeof( WallBlastGlyph   ) );
		glyphPool.Add( typeof( PetrifyGlyph     ) );
		glyphPool.Add( typeof( RevealGlyph      ) );
		glyphNumber = 5;
	}

	protected override void FinalisePickups() {
		// Queues one SlowOrbItem spawn at GridPos(-1, -1) before the base finalises pickups.
		AddItemEvent( typeof( ItemSpawnEvent ), new object[]{ MakeTypeChooser( typeof( SlowOrbItem ) ) }, new GridPos( -1, -1 ) );

		base.FinalisePickups();
	}

}
