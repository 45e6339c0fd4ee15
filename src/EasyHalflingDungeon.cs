/*
 * Defines an easy dungeon for the halfling quest and its map building entry. The builder sets
 * density bounds of 0.5–0.6, health and damage toughness of 0.9, EasySerpentBoss as boss and no
 * trophy drops. It builds a StandardGenerator layout on the dungeon tileset from Goat, Bandit,
 * Wraith and Warlock. The building pairs a new builder with its texts and map position.
 */
using UnityEngine;

public class EasyHalflingDungeon : DungeonBuilderBase {
	public EasyHalflingDungeon() {
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 0.9f;
		enemyDamageToughness = 0.9f;
		bossTypeList.Add( typeof( EasySerpentBoss ) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot ) {
		base.Build( _gridManager, _isRoot );
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Warlock));

		BuildLevel( _gridManager, new StandardGenerator(20, 20, 4, 4, true), new DungeonTileset(), _isRoot );
	}
}

public class EasyHalflingDungeon_Building : DungeonBuildingBase {
	public EasyHalflingDungeon_Building() {
		name = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Desc");
		dungeon = new EasyHalflingDungeon();
		mapPos = new Vector2( 13.3f, 8.0f );
	}
}
