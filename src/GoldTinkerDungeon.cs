/*
 * Configures an open-area ice dungeon whose only boss is a GoldTinkerBoss, with health and damage
 * toughness of 1.65, a cleared region pool and a tinker challenge secret region. PlaceEnemies
 * empties the boss list and queues the boss itself at level 1 near a random cell, then lets the
 * base place the rest. Shops and altars are left out.
 */
using System;
using UnityEngine;

public class GoldTinkerDungeon : DungeonBuilderBase {

				public GoldTinkerDungeon()
				{
								this.enemyHealthToughness = 1.65f;
								this.enemyDamageToughness = 1.65f;

								this.bossTypeList.Clear();
								this.bossTypeList.Add(typeof(GoldTinkerBoss));

								this.regionPool.Clear();
								this.secretRegionPool.Add(typeof(TinkerChallengeRegion01));

								//Music
								this.introSongList.Clear();
								this.introSongList.Add("NamtarIntro_2");

								this.normalSongList.Clear();
								this.normalSongList.Add("NamtarLoop_2");
				}

				public override void Build(GridManager _gridManager, bool _isRoot) {
				base.Build(_gridManager, _isRoot);

		   		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

					EventManager.AddHandler(new GoldTinkerHandler());

				base.BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 3, 7, true), new IceCaveTileset(), _isRoot); //20x20 grid
	}

		public override void PlaceEnemies(float _placeWeight, float _upperBound) {

				// The list is emptied before base.PlaceEnemies, so that call sees no boss types
				// and the boss is queued here instead.
				bossTypeList.Clear();

				int _xBlock = UnityEngine.Random.Range(0, myGrid.xBlocks);
				int _yBlock = UnityEngine.Random.Range(0, myGrid.xBlocks);
				// Rerolls until both values are within 5 of the player's grid coordinates.
				while(Mathf.Abs(_xBlock-GameManager.player.GridPosX) > 5 || Mathf.Abs(_yBlock-GameManager.player.GridPosY) > 5){
						_xBlock = UnityEngine.Random.Range(0, myGrid.xBlocks);
						_yBlock = UnityEngine.Random.Range(0, myGrid.xBlocks);
				}

				GridPos _pos = myGrid.GetRandomNearbyClearGridPos(new GridPos(_xBlock, _yBlock), false);

				EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldTinkerBoss), 1, this.myGrid, _pos, null));

				base.PlaceEnemies(_placeWeight, _upperBound);
		}

		public override void PlaceShops() {

		}

		protected override void PlaceAltars() {

		}
}
