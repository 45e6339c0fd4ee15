/// <summary>
/// Configures a damp dungeon with a level-10 GoldThiefBoss, a three-type roster, no altars or
/// shops, a glyphNumber of 0, and every gold pile cut to 2. Build gives the player a
/// ThiefJournalItem_03 and a BalancedSwordItem after BuildLevel and registers GoldThiefHandler.
/// PlaceEnemies first queues nine ThiefTreasure enemies at levels 1 to 9, each at its own random
/// clear cell and each carrying a glyph or item. It then lets the base place the rest.
/// </summary>
public class GoldThiefDungeon : DungeonBuilderBase {

				public GoldThiefDungeon()
				{
						this.enemyLowerBound = 0.50f;
								this.enemyUpperBound = 0.60f;

								this.enemyHealthToughness = 1.2f;
								this.enemyDamageToughness = 1.2f;

						this.bossLevel = 10;
								this.bossTypeList.Add(typeof(GoldThiefBoss));

								//Music
								this.introSongList.Clear();
								this.introSongList.Add("SwampAltIntro");

								this.normalSongList.Clear();
								this.normalSongList.Add("SwampAltLoop");
		}

		public override void Build(GridManager _gridManager, bool _isRoot) {
				base.Build(_gridManager, _isRoot);
		   		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

			enemyTypeList.Clear();

				enemyTypeList.Add(typeof(GoldThiefArmour));
				enemyTypeList.Add(typeof(GoldThiefBandit));
				enemyTypeList.Add(typeof(GoldThiefWarlock));

		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);

				//Add Thief Journal
				InventoryItem _item = new ThiefJournalItem_03();
		  		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));

				_item = new BalancedSwordItem();
				EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));

 				EventManager.AddHandler(new GoldThiefHandler());
	}

		/// <summary>
		/// Both overrides are empty, so this dungeon places no altars and no shops.
		/// </summary>
		protected override void PlaceAltars() {

		}

		public override void PlaceShops() {

		}

	    public override void SetGlyphs() {
        	base.SetGlyphs();
			this.glyphNumber = 0;
    	}

	public override void PopulatePickups() {
				base.PopulatePickups();

				foreach (SpawnPickupEventBase _eventData in this.itemList)
				{
						// Every GoldSpawnEvent the base queued is set to 2 gold. That is below 5,
						// so GoldPickup uses the smaller sprite pair.
						if (_eventData.GetType() == typeof(GoldSpawnEvent))
						{
								((GoldSpawnEvent) _eventData).amount = 2;
						}
				}
		}

		public override void PlaceEnemies(float _placeWeight, float _upperBound) {

				// Each cell is flagged Occupied right after it is picked and before the next
				// GetRandomClearGridPos call, while the spawn itself is only queued. OR-ing with
				// the current flags keeps the cell's other bits.
				GridPos _pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, this.myGrid, _pos, new FirstStrikeGlyph()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 2, this.myGrid, _pos, new ManaFortitudePotionItem()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, this.myGrid, _pos, new PetrifyGlyph()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 4, this.myGrid, _pos, new AntidotePotionItem()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, this.myGrid, _pos, new WallBlastGlyph()));

				//2nd Storage
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 6, this.myGrid, _pos, new ManaFortitudePotionItem()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, this.myGrid, _pos, new HealthPendantItem()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 8, this.myGrid, _pos, new AntidotePotionItem()));
				_pos = myGrid.GetRandomClearGridPos(); myGrid.SetGridFlags(_pos, myGrid.GetGridFlags(_pos) | GridFlags.Occupied);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, this.myGrid, _pos, new FireballGlyph()));

				base.PlaceEnemies(_placeWeight, _upperBound);
		}
}
