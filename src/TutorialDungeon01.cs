/// <summary>
/// Configures the first tutorial dungeon: easy difficulty, no class bonus, hidden completion, and
/// its own intro and loop songs. Build empties the enemy and boss type lists before building with
/// TutorialDungeon01Generator and DeepCaveTileset, then empties the shop item types and registers
/// Tutorial01Handler. PopulatePickups clears the item list, so FinalisePickups places every
/// signpost, enemy and the quest trigger at fixed tiles along the generator's corridors. After the
/// base finalisation runs, DungeonExitSpawnEvent item events are removed and the player's health
/// and mana potions are queued for removal.
/// </summary>
public class TutorialDungeon01 : DungeonBuilderBase
{
	public TutorialDungeon01()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		introSongList.Clear();
		introSongList.Add("TutorialIntro");
		normalSongList.Clear();
		normalSongList.Add("TutorialLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		enemyTypeList.Clear();
		bossTypeList.Clear();
		base.BuildLevel(_gridManager, new TutorialDungeon01Generator(), new DeepCaveTileset(), _isRoot);
		
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
		
		EventManager.AddHandler(new Tutorial01Handler());
	}
	
	public override void PopulatePickups()
	{
		itemList.Clear();
	}
	
	protected override void FinalisePickups()
	{
		TextManager textMgr = TextManager.getTextManager();
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign001")}, new GridPos(5, 10));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(8, 10), null));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign004")}, new GridPos(12, 10));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(13, 11), null));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign006")}, new GridPos(13, 6));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign007")}, new GridPos(13, 5));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(12, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(11, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBandit01), 1, myGrid, new GridPos(10, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialBanditPacifist), 1, myGrid, new GridPos(9, 4), null));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign008_1")}, new GridPos(13, 15));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textMgr.GetText("DungeonTutorial_Sign008_2")}, new GridPos(17, 16));
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(Tutorial01Event), "textures/Blank"}, new GridPos(17, 16));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat01), 5, myGrid, new GridPos(13, 16), null));
		
		base.FinalisePickups();
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
		EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
	}
}
