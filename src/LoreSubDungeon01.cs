/*
 * Builds a small 5 by 5 blank dungeon level with the standard dungeon tileset, then stocks it with
 * pickups tied to one randomly chosen lore entry. Build only hands the layout and tileset to
 * BuildLevel. FinalisePickups, the base class's pickup hook, always queues five gold spawns and
 * draws a lore number from 0 to 11. It then registers a LoreHandler and a signpost for the
 * matching text key, and adds that entry's own items, enemies, shop or gold. The base
 * FinalisePickups runs last, after every lore-specific event has been queued.
 */
using UnityEngine;
using System;

public class LoreSubDungeon01 : DungeonBuilderBase
{


    public LoreSubDungeon01()
	{
	}

    public override void Build(GridManager _gridManager, bool _isRoot)
    { 
        base.BuildLevel(_gridManager, new BlankGenerator(5, 5), new DungeonTileset(), _isRoot);
    }

	protected override void FinalisePickups()
	{
        // The chooser over 1, 2 and 3 is the only argument given for the five gold spawn events.
        Chooser minmax = new Chooser(new object[]{1,2,3}, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[]{minmax});

        TextManager tManager = TextManager.getTextManager();
        // The int overload of Random.Range leaves out its upper bound, so loreNum is 0 to 11, and
        // each value has its own branch below.
        int loreNum = Mathf.FloorToInt(UnityEngine.Random.Range(0, 12));

        string chosenText = loreNum.ToString();
        // Single digits are padded so every key has the same shape: 7 becomes "07" and the key
        // "DungeonLore_Sign007", while 11 stays "11" and gives "DungeonLore_Sign011".
        if (chosenText.Length < 2)
        {
            chosenText = "0" + chosenText;
        }

        string loreText = "DungeonLore_Sign0" + chosenText;
        // The handler gets the key itself and the signpost gets the text looked up from that same
        // key, so both follow the chosen entry.
        EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), loreText));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tManager.GetText(loreText) }, new GridPos(-1, -1));
        
        // Entry 0 adds three more signposts with the same text, four in all, plus a
        // GorgonWardItem.
        if (loreNum == 0)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tManager.GetText(loreText) }, new GridPos(-1, -1));
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tManager.GetText(loreText) }, new GridPos(-1, -1));
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tManager.GetText(loreText) }, new GridPos(-1, -1));
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new GorgonWardItem() }, new GridPos());
        }
        // Entries 1 and 2 place their enemy at a random clear position taken from myGrid and pass
        // an item with it. The other enemy spawns below pass GridPos(-1, -1) and null instead.
        if (loreNum == 1) { EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, myGrid.GetRandomClearGridPos(1), new MeatItem())); }
        if (loreNum == 2) { EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, myGrid.GetRandomClearGridPos(1), new GoatDiaryItem())); }
        if (loreNum == 3) 
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(-1, -1), null));
        }
        if (loreNum == 4) 
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpoonItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpoonItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpoonItem() }, new GridPos());
        }
        if (loreNum == 5) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedZotOrbItem() }, new GridPos()); }
        if (loreNum == 6) { EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(), new CrackedYendorAmuletItem())); }
        if (loreNum == 7) 
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1), null));
        }
        if (loreNum == 8)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 1, myGrid, new GridPos(-1, -1), null));
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpoonItem() }, new GridPos());
        }
        // Entries 9 and 10 add three and one gold spawns on top of the first five, each with a
        // fresh chooser over the same values.
        if (loreNum == 9) 
        {
            minmax = new Chooser(new object[] { 1, 2, 3 }, true);
            AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] { minmax }); 
        }

        if (loreNum == 10)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedHeroHelmetItem() }, new GridPos());
            minmax = new Chooser(new object[] { 1, 2, 3 }, true);
            AddMultipleItemEvents(1, typeof(GoldSpawnEvent), new object[] { minmax }); 
        }
        if (loreNum == 11)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 1, myGrid, new GridPos(-1, -1), null));
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpoonItem() }, new GridPos());
        }
        base.FinalisePickups();
	}
}
