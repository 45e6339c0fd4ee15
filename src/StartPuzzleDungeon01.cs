/// <summary>
/// Sets up a fixed puzzle level on StartPuzzleGenerator01's corridor map, with no random enemies,
/// bosses or pickups. Build lays out and reveals the grid, queues restart and knock-back items for
/// the player, and empties the shop item types held by the shared InfoCarrier. FinalisePickups then
/// queues four fixed enemy spawns, runs the base step, drops any exit spawn, and queues removal of
/// the player's health and mana potions.
/// </summary>
public class StartPuzzleDungeon01:DungeonBuilderBase
{
    public StartPuzzleDungeon01()
        : base()
    {
        this.bossLevel = 2;

    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Emptying both type lists leaves the fixed spawns in FinalisePickups as the level's only
        // enemies.
        this.enemyTypeList.Clear();
        this.bossTypeList.Clear();

        this.BuildLevel(_gridManager, new StartPuzzleGenerator01(), new DungeonTileset(), _isRoot);
        this.RevealGrid();

        //Grants player two new glyphs, restart puzzle and KnockBack, and removes all their shop items
        InventoryItem tItem = new PuzzleRestartItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), tItem));
        tItem = new KnockBackGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), tItem));
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
    }

    public override void PopulatePickups()
    {
        //Make sure no potions or temple spawn
        this.itemList.Clear();
    }

    protected override void FinalisePickups()
    {
        TextManager tm = TextManager.getTextManager();

        //Fixed spawns
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, this.myGrid, new GridPos(3, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, this.myGrid, new GridPos(6, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, this.myGrid, new GridPos(6, 5))); 
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), this.bossLevel, this.myGrid, new GridPos(6, 1)));

        base.FinalisePickups();

        //Remove exit spawn event
        this.RemoveItemEventType(typeof(DungeonExitSpawnEvent));
        //Remove player's potions, just in case
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
    }
}
