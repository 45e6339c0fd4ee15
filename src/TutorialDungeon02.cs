/*
 * Sets up the second tutorial level as a fixed script. The constructor pins difficulty and music.
 * Build empties the random enemy, boss and shop pools, lays out the grid from
 * TutorialDungeon02Generator and registers the tutorial message handler. FinalisePickups then
 * places every enemy, sign, pickup, trigger and exit by hand, at coordinates that follow the
 * corridor the generator carves.
 */
using UnityEngine;

public class TutorialDungeon02 : DungeonBuilderBase
{

    public TutorialDungeon02()
    {
        difficultyRating = Difficulty.Easy;
        allowClassBonus = false;
        hideCompletion = true;

        // Both song lists are cleared first so each holds only its single tutorial track.
        introSongList.Clear();
        introSongList.Add("TutorialIntro");

        normalSongList.Clear();
        normalSongList.Add ("TutorialLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Emptied before BuildLevel so it has no enemy or boss types to choose from; the level's
        // enemies are the ones queued in FinalisePickups.
        enemyTypeList.Clear();
        bossTypeList.Clear();

        BuildLevel(_gridManager, new TutorialDungeon02Generator(), new CaveTileset(), _isRoot);

        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();

        //message text alerts:
        EventManager.AddHandler(new Tutorial02Handler());
    }


    public override void PopulatePickups()
    {
        // do nothing here for tutorial - all happens inside FinalisePickups
        itemList.Clear();
    }


    protected override void FinalisePickups()
    {
        TextManager tM = TextManager.getTextManager();

        // Spawns follow the generator's corridor: column 1 from y 17 to 11, column 2 from y 10 to
        // 7, then column 1 again from y 6 to 1. The quest trigger sits at (4,7), where the exit
        // also goes.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(Tutorial02Event), "textures/Blank" }, new GridPos(4, 7));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1, 17), null));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tM.GetText("DungeonTutorial_Sign011") }, new GridPos(1, 16));

        AddItemEvent(typeof(AttackSpawnEvent), new object[] { }, new GridPos(1, 15));
        AddItemEvent(typeof(AttackSpawnEvent), new object[] { }, new GridPos(1, 14));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1, 12), null));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tM.GetText("DungeonTutorial_Sign014") }, new GridPos(1, 11));

        AddItemEvent(typeof(HealthSpawnEvent), new object[] { }, new GridPos(2, 10));
        AddItemEvent(typeof(HealthSpawnEvent), new object[] { }, new GridPos(2, 9));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(2, 7), null));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tM.GetText("DungeonTutorial_Sign018_1") }, new GridPos(1, 6));
        AddItemEvent(typeof(ManaSpawnEvent), new object[] { }, new GridPos(1, 5));
        AddItemEvent(typeof(ManaSpawnEvent), new object[] { }, new GridPos(1, 4));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat01), 5, myGrid, new GridPos(1, 1), null));

        base.FinalisePickups();

        // Runs after base.FinalisePickups so that any exit event the base queued is dropped,
        // leaving the exit on (4,7) with the quest trigger.
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));
        itemList.Add(new DungeonExitSpawnEvent(MyGrid, new GridPos(4, 7)));

        // Queues removal of the player's health and mana potions, looked up by item type, once the
        // level's spawns are in place.
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));

    }

}
