/*
 * Builds a blank 5 by 5 lore side level using DarkForestTileset, with five gold spawns and a
 * signpost. FinalisePickups draws a number from 0 to 10 and pads it into a key such as
 * DungeonLore_Forest_Sign005. It registers a LoreHandler for that key and shows the key's
 * localized text on the signpost. Unlike the desert and swamp builders, it queues no numbered
 * reward.
 */
using System;
using UnityEngine;

public class LoreSubDungeon_Forest : DungeonBuilderBase
{
    public LoreSubDungeon_Forest()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new BlankGenerator(5, 5), new DarkForestTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        Chooser chooser = new Chooser(new object[] { 1, 2, 3 }, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[] { chooser });

        TextManager textMngr = TextManager.getTextManager();

        // The int overload excludes its upper bound, so 10 is the highest number drawn.
        int pickupChoice = Mathf.FloorToInt(UnityEngine.Random.Range(0, 10 + 1));
        string pickupString = pickupChoice.ToString();
        if (pickupString.Length < 2)
            pickupString = "0" + pickupString;

        string lore = "DungeonLore_Forest_Sign0" + pickupString;

        EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), lore));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textMngr.GetText(lore) }, new GridPos(-1, -1));

        // The base finalisation runs after the gold and signpost events are queued.
        base.FinalisePickups();
    }
}
