/*
 * Hard dungeon with grotto music and 1.4 health and damage toughness, whose enemy types are taken
 * from the InfoCarrier at build time.
 */
using System.Collections.Generic;

public class RankedDungeon : DungeonBuilderBase
{
		public RankedDungeon()
		{
				enemyLowerBound = .1f;
				enemyUpperBound = .95f;
				enemyHealthToughness = 1.4f;
				enemyDamageToughness = 1.4f;
				regionPool.Add(typeof(GlobalRegion01));
				regionPool.Add(typeof(CitySurroundsRegion01));
				difficultyRating = Difficulty.Hard;
				chokeEnemies = 0;
				introSongList.Clear();
				introSongList.Add("GrottoIntro");
				normalSongList.Clear();
				normalSongList.Add("GrottoLoop");
		}
		
		/// <summary>
		/// The list is cleared after base.Build, so only the InfoCarrier types are used. Then a 20
		/// by 20 level is built with the damp tileset.
		/// </summary>
		public override void Build(GridManager _gridManager, bool _isRoot)
		{
				base.Build(_gridManager, _isRoot);
				enemyTypeList.Clear();
				enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
				BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new DungeonDampTileset(), _isRoot);
		}
}
