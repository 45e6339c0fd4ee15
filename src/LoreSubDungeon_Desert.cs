/*
 * Builds a small lore side level: a blank 5 by 5 layout using EgyptDeepTileset, with five gold
 * spawns, one signpost and one numbered reward. FinalisePickups draws a number from 0 to 12 and
 * turns it into a lore text key. It registers a LoreHandler for that key and spawns a signpost
 * showing the localized text. It then queues the item or enemy spawns tied to the same number, and
 * runs the base finalisation last.
 */
using System;
using UnityEngine;

public class LoreSubDungeon_Desert : DungeonBuilderBase
{
    public LoreSubDungeon_Desert()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new BlankGenerator(5, 5), new EgyptDeepTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        // All five gold spawns share one chooser over the values 1, 2 and 3.
        Chooser chooser = new Chooser(new object[] { 1, 2, 3 }, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[] { chooser });

        TextManager textMngr = TextManager.getTextManager();

        // The int overload of Random.Range excludes its upper bound, so 12 + 1 yields 0 to 12
        // inclusive; FloorToInt leaves the whole number unchanged.
        int pickupChoice = Mathf.FloorToInt(UnityEngine.Random.Range(0, 12 + 1));
        string pickupString = pickupChoice.ToString();
        // Single digits get a leading zero, so 7 makes the key end in Sign007 and 12 makes it end
        // in Sign012.
        if (pickupString.Length < 2)
            pickupString = "0" + pickupString;

        string lore = "DungeonLore_Desert_Sign0" + pickupString;

        // The handler receives the text key, while the signpost receives the already localized
        // text for the same key.
        EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), lore));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textMngr.GetText(lore) }, new GridPos(-1, -1));

        // Exactly one of the following branches matches the drawn number. Item rewards go through
        // AddItemEvent, and enemy rewards queue an EnemySpawnEvent with an item argument or null.
        if (pickupChoice == 0)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedLemmisiItem() }, new GridPos());
        }
        if (pickupChoice == 1)
        {
            // Choices 1 and 11 both spawn Imp, but with different numeric arguments and only
            // choice 1 passes an item.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 9, myGrid, new GridPos(-1, -1), new ManaPotionItem()));
        }
        if (pickupChoice == 2)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WallCrunchItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WallCrunchItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WallCrunchItem() }, new GridPos());
        }
        if (pickupChoice == 3)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(FirstStrikeSerpent), 6, myGrid, new GridPos(-1, -1), new AntidotePotionItem()));
        }
        if (pickupChoice == 4)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(AvatarStatue), 1, myGrid, new GridPos(-1, -1), new CurseScrollItem()));
        }
        if (pickupChoice == 5)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Transformer01), 5, myGrid, new GridPos(-1, -1), null));
        }
        if (pickupChoice == 6)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new MysteryPendantItem() }, new GridPos());
        }
        if (pickupChoice == 7)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedSpiritHeartItem() }, new GridPos());
        }
        if (pickupChoice == 8)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WhisperCharmItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WhisperCharmItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WhisperCharmItem() }, new GridPos());
        }
        if (pickupChoice == 9)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedHeroHelmetItem() }, new GridPos());
        }
        if (pickupChoice == 10)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CursedSwordItem() }, new GridPos());
        }
        if (pickupChoice == 11)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 8, myGrid, new GridPos(-1, -1), null));
        }
        if (pickupChoice == 12)
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new MysteraScrollItem() }, new GridPos());
        }

        // This runs after all of this level's pickup and spawn events have been queued.
        base.FinalisePickups();
    }
}
