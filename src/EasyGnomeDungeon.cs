/*
 * Defines an easy dungeon for the gnome quest and its map building entry. The builder lowers enemy
 * health and damage toughness to 0.9, widens the density bounds to 0.3–0.9 and uses
 * EasyWraithBoss. It then builds an open-area layout on the dungeon tileset from a four-type enemy
 * list. The building pairs a new builder with its texts and a map position.
 */
using UnityEngine;

public class EasyGnomeDungeon : DungeonBuilderBase {
	public EasyGnomeDungeon() {
		enemyLowerBound = 0.3f;
		enemyUpperBound = 0.9f;
		enemyHealthToughness = 0.9f;
		enemyDamageToughness = 0.9f;
		bossTypeList.Add( typeof( EasyWraithBoss ) );
		trophyDrops = false;
		difficultyRating = Difficulty.Easy;
	}

	public override void Build( GridManager _gridManager, bool _isRoot ) {
		base.Build( _gridManager, _isRoot );
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Imp));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(DragonSpawn));

		BuildLevel( _gridManager, new OpenAreaGenerator(30, 20, 20, 2, 2, true), new DungeonTileset(), _isRoot );
	}
}

public class EasyGnomeDungeon_Building : DungeonBuildingBase {
	public EasyGnomeDungeon_Building() {
		name = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Desc");
		dungeon = new EasyGnomeDungeon();
		mapPos = new Vector2( 13.3f, 8.0f );
	}
}
