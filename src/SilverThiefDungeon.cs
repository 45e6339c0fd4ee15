/// <summary>
/// Builds a small standard-generator challenge level without shops, altars or glyph pickups, where
/// armour enemies share the map with six treasure enemies that each hold a fixed reward. Build sets
/// the only enemy type and generates the level. It then queues inventory events giving the player a
/// journal and a swap glyph, and adds a SilverThiefHandler and a challenge reward handler.
/// PlaceEnemies queues the treasures before base placement runs.
/// </summary>
public class SilverThiefDungeon : DungeonBuilderBase
{
	public SilverThiefDungeon()
	{
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		bossLevel = 9;
		
		bossTypeList.Add(typeof(SilverThiefBoss));
		
		introSongList.Clear();
		introSongList.Add("StarterIntro");
		
		normalSongList.Clear();
		normalSongList.Add("StarterLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(SilverThiefArmour));
		
		BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonTileset(), _isRoot);
		
		// The same variable is reused; each event receives its own new item instance.
		InventoryItem item = new ThiefJournalItem_02();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

		EventManager.AddHandler(new SilverThiefHandler());
		
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

    protected override void PlaceAltars()
    {
    }
	
	//remove shop
	public override void PlaceShops()
	{
	}

	public override void SetGlyphs()
	{
        base.SetGlyphs();

		// Zeroed after the base setup has run, so the base value is not the one kept.
		glyphNumber = 0;
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// The first treasure is placed relative to the player's start, the other five on any clear
		// cell. Each cell is flagged Occupied before the next pick. Each spawn event has its own
		// level and reward; the fireball glyph treasure, for example, spawns at level 9.
		GridPos itemArea = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, itemArea, new RevealGlyph()));

		itemArea = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, itemArea, new FirstStrikeGlyph()));

		itemArea = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, myGrid, itemArea, new HealthPendantItem()));

		itemArea = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, myGrid, itemArea, new WallBlastGlyph()));

		itemArea = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, myGrid, itemArea, new PetrifyGlyph()));

		itemArea = myGrid.GetRandomClearGridPos();
		myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, myGrid, itemArea, new FireballGlyph()));
		
		// Called last, so all six treasure cells are already flagged Occupied when the base
		// placement runs.
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
