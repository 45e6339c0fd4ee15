/// <summary>
/// Sets up an easy tutorial dungeon with no class bonus, hidden completion and only the tutorial
/// intro and loop music. Build clears the enemy and boss type lists and the shop item types, lays
/// out the map from TutorialDungeon04Generator with a forest tileset, and registers
/// Tutorial04Handler. PopulatePickups empties itemList. FinalisePickups instead places fixed items
/// along row y=3, the generator's corridor: a fireball glyph, sword, shield, both pendants and
/// three health potions, then a TutorialGoat02 at (16,3). It then calls the base, removes exit
/// spawn events, and queues removal of the player's HealthPotionItem and ManaPotionItem.
/// </summary>
public class TutorialDungeon04 : DungeonBuilderBase {
	public TutorialDungeon04 () {
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		introSongList.Clear();
		introSongList.Add("TutorialIntro");
		normalSongList.Clear();
		normalSongList.Add("TutorialLoop");
	}

	public override void Build (GridManager _gridManager, bool _isRoot) {
		enemyTypeList.Clear();
		bossTypeList.Clear();
		BuildLevel(_gridManager, new TutorialDungeon04Generator(), new ForestTileset(), _isRoot);
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		EventManager.AddHandler(new Tutorial04Handler());
	}

	public override void PopulatePickups () {
		itemList.Clear();
	}

	protected override void FinalisePickups () {
		TextManager textMgr = TextManager.getTextManager();
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(FireballGlyph)) }, new GridPos(3,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(SwordItem)) }, new GridPos(5,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(ShieldItem)) }, new GridPos(6,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(HealthPendantItem)) }, new GridPos(7,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(ManaPendantItem)) }, new GridPos(9,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(10,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(11,3));
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{ MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(12,3));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat02), 3, myGrid, new GridPos(16,3), null));

		base.FinalisePickups ();
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof(ManaPotionItem))));
	}
}
