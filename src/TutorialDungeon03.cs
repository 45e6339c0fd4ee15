/*
 * Third tutorial level, set up like TutorialDungeon02 but using TutorialDungeon03Generator,
 * DungeonTileset and a child treasure dungeon. Build also queues an ExperienceEvent for the
 * player. FinalisePickups places a fireball glyph, a glow, goo and golem enemies, two signs, and
 * the trigger and exit at (3,8), then queues removal of the player's health and mana potions.
 */
using UnityEngine;

public class TutorialDungeon03 : DungeonBuilderBase
{

    public TutorialDungeon03()
    {
        // The child is TutorialDungeon03_TreasureDungeon, whose sourcePos (3,3) uses the same
        // coordinates as the glow spawned in FinalisePickups.
        childDungeons.Add(new TutorialDungeon03_TreasureDungeon());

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

        BuildLevel(_gridManager, new TutorialDungeon03Generator(), new DungeonTileset(), _isRoot);

        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();

        //message text alerts:
        EventManager.AddHandler(new Tutorial03Handler());
        // Queued after the handler is registered, with the player, null and 2 as arguments.
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 2));
    }

    public override void PopulatePickups()
    {
        // do nothing here for tutorial - all happens inside FinalisePickups
        itemList.Clear();
    }

    protected override void FinalisePickups()
    {
        TextManager tM = TextManager.getTextManager();

        var fireball = new FireballGlyph();
        // ConversionValue is set on the glyph before ItemSpawnEvent places it at (1,7), next to
        // the signpost at (1,8).
        fireball.ConversionValue = -1;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 7), fireball));

        EventManager.AddEvent(new GlowSpawnEvent(myGrid, new GridPos(3, 3), false));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 5), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGolem), 2, myGrid, new GridPos(3, 5), null));

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tM.GetText("DungeonTutorial_Sign019") }, new GridPos(1, 8));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tM.GetText("DungeonTutorial_Sign022") }, new GridPos(1, 3));

        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(Tutorial03Event), "textures/Blank" }, new GridPos(3, 8));

        base.FinalisePickups();

        // add exit
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));
        // Added after base.FinalisePickups so that any exit event the base queued is dropped; the
        // exit shares (3,8) with the quest trigger.
        itemList.Add(new DungeonExitSpawnEvent(MyGrid, new GridPos(3, 8)));

        // remove potions
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));

    }

}
