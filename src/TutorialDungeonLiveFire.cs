/// <summary>
/// Uses the same easy tutorial settings as TutorialDungeon04, but builds from
/// TutorialDungeonLiveFireGenerator with a cave tileset and registers TutorialLiveFireHandler.
/// FinalisePickups places the whole encounter by hand. It starts with two glows by a
/// TutorialGoblin01 near (10,8), then goblins, zombies, MeatMen, Warlocks and TutorialGooLiveFire
/// mixed with mana, health and attack spawns, potions, pendants, a fireball glyph, a
/// SensationStoneItem and piles of 5 gold. It ends with a TutorialGoatBoss at (3,8) and five gold
/// piles near x 2–4, y 0–2. Items here are passed as instances, not type choosers. The base call
/// runs before exit spawns are removed and the player's potions are queued for removal.
/// </summary>
public class TutorialDungeonLiveFire : DungeonBuilderBase {
	public TutorialDungeonLiveFire () {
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
		BuildLevel(_gridManager, new TutorialDungeonLiveFireGenerator(), new CaveTileset(), _isRoot);
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		EventManager.AddHandler(new TutorialLiveFireHandler());
	}

	public override void PopulatePickups () {
		itemList.Clear();
	}

	protected override void FinalisePickups () {
		TextManager textMgr = TextManager.getTextManager();
		// glow
		AddItemEvent(typeof(GlowSpawnEvent), new System.Object[]{true}, new GridPos(10,10));
		AddItemEvent(typeof(GlowSpawnEvent), new System.Object[]{true}, new GridPos(10,8));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoblin01), 1, myGrid, new GridPos(11,8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(16,6), null));

		// pickups
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(13,4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(15,3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(16,1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(18,2), null));
		AddItemEvent(typeof(ManaSpawnEvent), new System.Object[]{}, new GridPos(16,8));  //spawning mana
		AddItemEvent(typeof(HealthSpawnEvent), new System.Object[]{}, new GridPos(17,8)); //spawning health
		AddItemEvent(typeof(AttackSpawnEvent), new System.Object[]{}, new GridPos(18,8)); //spawning attack
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{new FireballGlyph()}, new GridPos(16,10)); //spawning fireball glyph

		// extra gold
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(19,10));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(17,13), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(15,13), null));

		// pickups
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{new ManaPotionItem() }, new GridPos(17,15));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{ new ManaPendantItem() }, new GridPos(13,19));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(15,18), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGooLiveFire), 2, myGrid, new GridPos(8,19), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(12,18), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 4, myGrid, new GridPos(9,18), null));

		// pickups
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{new HealthPotionItem() }, new GridPos(14,14));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{ new HealthPendantItem() }, new GridPos(8,11));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(11,14), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(7,15), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 2, myGrid, new GridPos(8,12), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 4, myGrid, new GridPos(8,15), null));

		// pickups
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{ new SensationStoneItem() }, new GridPos(7,17));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, new GridPos(3,11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, new GridPos(4,14), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, myGrid, new GridPos(3,17), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, new GridPos(5,11), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, myGrid, new GridPos(0,12), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 4, myGrid, new GridPos(4,8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, myGrid, new GridPos(1,6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoatBoss), 5, myGrid, new GridPos(3,8), null));

		// pickups
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{ new ManaPotionItem() }, new GridPos(0,7));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[]{ new HealthPotionItem() }, new GridPos(4,5));

		// gold
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(2,0));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(2,2));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(3,1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(4,0));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[]{ 5 }, new GridPos(4,2));



		base.FinalisePickups ();
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof(ManaPotionItem))));
	}
}
