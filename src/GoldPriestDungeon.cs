/*
 * Sets up a labyrinth dungeon that lists GoldPriestBoss three times as its boss, uses a fixed
 * four-enemy roster, and has no shops or trophy drops. Build replaces the enemy list before
 * BuildLevel and gives the player a StoneSigilItem afterwards. PlaceAltars queues a single
 * GodPactmaker altar, and FinalisePickups then moves that altar two cells diagonally from the
 * player before the base pass runs. SetGlyphs swaps in its own glyph pool, extended with the
 * kingdom buildings' glyphs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldPriestDungeon : DungeonBuilderBase {

				public GoldPriestDungeon()
				{
								this.enemyLowerBound = 0.5f;
								this.enemyUpperBound = 0.5f;

								this.enemyHealthToughness = 1.2f;
								this.enemyDamageToughness = 1.2f;

								this.bossTypeList.Add(typeof(GoldPriestBoss));
								this.bossTypeList.Add(typeof(GoldPriestBoss));
								this.bossTypeList.Add(typeof(GoldPriestBoss));

								this.trophyDrops = false;

								//Music
								this.introSongList.Clear();
								this.introSongList.Add("NamtarIntro");

								this.normalSongList.Clear();
								this.normalSongList.Add("NamtarLoop");

		}

		public override void Build(GridManager _gridManager, bool _isRoot) {
				base.Build(_gridManager, _isRoot);

		   		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

			enemyTypeList.Clear();

				enemyTypeList.Add(typeof(ThrallBandit));
				enemyTypeList.Add(typeof(CubeBlob));
				enemyTypeList.Add(typeof(Serpent));
				enemyTypeList.Add(typeof(Gorgon));

				base.BuildLevel(_gridManager, new LabyrinthGenerator(true), new IceCaveTileset(), _isRoot);

				//Add Sigil of Stone
				InventoryItem _item = new StoneSigilItem();
		  		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		}

		public override void PlaceShops() {

		}

		/// <summary>
		/// The base is not called, so this Pactmaker altar is the only altar event this method
		/// queues.
		/// </summary>
		protected override void PlaceAltars() {

				AddItemEvent(typeof (AltarSpawnEvent), new object[]{
						new GodPactmaker()
				});

		}

		protected override void FinalisePickups() {

				bool createAltar = false;
				foreach (SpawnPickupEventBase _eventData in this.ItemList)
				{
						if (_eventData.GetType() == typeof(AltarSpawnEvent))
						{
								AltarSpawnEvent _altarData = (AltarSpawnEvent)_eventData;
								if(_altarData.god.GetType() == typeof(GodPactmaker)){
										createAltar = true;

										// Random.Range(0, 2) yields 0 or 1, so (dx - 0.5) * 4 is
										// -2 or 2. The altar lands two cells off the player on
										// each axis, on one of the four diagonal cells.
										int dx = UnityEngine.Random.Range(0, 2);
										dx = Mathf.FloorToInt((dx-0.5f)*4)+GameManager.player.GridPosX;
										int dy = UnityEngine.Random.Range(0, 2);
										dy = Mathf.FloorToInt((dy-0.5f)*4)+GameManager.player.GridPosY;

										int safeLoop = 0;
										// Retries while the cell disallows items, for up to 25
										// counted tries. A try that lands out of bounds is not
										// counted, because safeLoop is decremented again. When the
										// tries run out, the last cell picked is used as is.
										while(!MyGrid.AllowsItems(dx, dy) && safeLoop < 25){
												if(safeLoop < 25){
														safeLoop++;
												}
												dx = UnityEngine.Random.Range(0, 2);
												dx = Mathf.FloorToInt((dx-0.5f)*4)+GameManager.player.GridPosX;
												dy = UnityEngine.Random.Range(0, 2);
												dy = Mathf.FloorToInt((dy-0.5f)*4)+GameManager.player.GridPosY;

												if(!MyGrid.InBounds(dx, dy)){
														safeLoop--;
												}
										}

										_altarData.gridX = dx;
										_altarData.gridY = dy;
								}
						}
				}

				base.FinalisePickups();

		}

		public override void SetGlyphs() {
				base.SetGlyphs();

				glyphPool =  new List<Type>(new Type[]{
						typeof(FireballGlyph),
						typeof(WallBlastGlyph),
						typeof(MightGlyph),
						typeof(PetrifyGlyph),
						typeof(RevealGlyph),
						typeof(SummonGlyph),
						typeof(SwapGlyph)
				});

				foreach(BuildingBase _kingdomData in KingdomManager.kingdom.Buildings){
						glyphPool.AddRange(_kingdomData.GlyphTypes);
				}

				// List.Remove drops only the first DeathProtectionGlyph entry, including one
				// appended by a building.
				glyphPool.Remove(typeof(DeathProtectionGlyph));

				glyphPriority = 2;
		}
}
