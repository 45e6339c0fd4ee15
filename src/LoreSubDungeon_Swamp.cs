/*
 * Builds a blank 5 by 5 lore side level using SwampRuinTileset, with five gold spawns, a signpost
 * and one numbered reward. FinalisePickups draws a number from 0 to 11 and pads it into a lore
 * key. It registers a LoreHandler for that key and shows the key's localized text on the signpost.
 * It then queues the reward tied to the same number, which is items, enemies, extra gold or a mana
 * spawn, and runs the base finalisation last.
 */
using System;
using UnityEngine;

public class LoreSubDungeon_Swamp : DungeonBuilderBase
{
    public LoreSubDungeon_Swamp()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new BlankGenerator(5, 5), new SwampRuinTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        // All five gold spawns share one chooser over the values 1, 2 and 3.
        Chooser chooser = new Chooser(new object[] { 1, 2, 3 }, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[] { chooser });

        TextManager textMngr = TextManager.getTextManager();

        // The int overload of Random.Range excludes its upper bound, so 11 + 1 yields 0 to 11
        // inclusive.
        int pickupChoice = Mathf.FloorToInt(UnityEngine.Random.Range(0, 11 + 1));
        string pickupString = pickupChoice.ToString();
        // Single digits get a leading zero, so 4 makes the key end in Sign004 and 11 makes it end
        // in Sign011.
        if (pickupString.Length < 2)
            pickupString = "0" + pickupString;

        string lore = "DungeonLore_Swamp_Sign0" + pickupString;

        // The handler receives the text key, while the signpost below receives the localized text.
        EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), lore));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textMngr.GetText(lore) }, new GridPos(-1, -1));

        // Exactly one of the following branches matches the drawn number.
        if (pickupChoice == 0)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new FakeBeardItem() }, new GridPos());
        }
        if (pickupChoice == 1)
        {
            // Five different plant types are queued, each with its own new SpoonItem argument.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
        }
        if (pickupChoice == 2)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedStoneSigilItem() }, new GridPos());
        }
        if (pickupChoice == 3)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new BoundSwordItem() }, new GridPos());
        }
        if (pickupChoice == 4)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new MysteryPendantItem() }, new GridPos());
        }
        if (pickupChoice == 5)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 9, myGrid, new GridPos(-1, -1), new GoatDiaryItem()));
        }
        if (pickupChoice == 6)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 1, myGrid, new GridPos(-1, -1), new FireballGlyph()));
        }
        if (pickupChoice == 7)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new SpiderAmuletItem() }, new GridPos());
        }
        if (pickupChoice == 8)
        {
            // The chooser is replaced, so this one extra gold spawn draws from 5, 6 and 7 instead
            // of 1, 2 and 3.
            chooser = new Chooser(new object[] { 5, 6, 7 }, true);
            AddMultipleItemEvents(1, typeof(GoldSpawnEvent), new object[] { chooser });
        }
        if (pickupChoice == 9)
        {
            // These are five separate spawn events, each for one SwampGorgon with no item.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1), null));
        }
        if (pickupChoice == 10)
        {
            // Only this branch queues a ManaSpawnEvent, placed with the same GridPos(-1, -1)
            // argument the enemy spawns use.
            EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(-1, -1)));
        }
        if (pickupChoice == 11)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new AngerScrollItem() }, new GridPos());
        }

        // This runs after all of this level's pickup and spawn events have been queued.
        base.FinalisePickups();
    }
}
