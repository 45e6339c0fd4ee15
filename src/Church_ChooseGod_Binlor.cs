/*
 * Choose-god slot for Binlor, costing 10 and enabled only when the kingdom has that god. Pickup
 * generation forces a Binlor altar near the player. It then opens up about 30% of the level's
 * walls, rounded up, making each one passable and flyable and marking it and its neighbours dirty.
 * Finally it queues a terrain reapply event for the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class Church_ChooseGod_Binlor : Church_ChooseGod {

	public Church_ChooseGod_Binlor() {

		listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Binlor");
		toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Binlor");
		cost = 10;
	}

	public override int GetSpriteNumber() {
		return 16386;
	}

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if(KingdomManager.kingdom.Gods.Contains(typeof(GodBinlor)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodBinlor());

        int x, y;

        List<GridPos> walls = new List<GridPos>();

        for (x = 0; x < _builder.MyGrid.xBlocks; x++)
        {
            for (y = 0; y < _builder.MyGrid.yBlocks; y++)
            {
                if(_builder.MyGrid.IsWall(x,y))
                {
                    walls.Add(new GridPos(x, y));
                }
            }
        }

        // For example, 47 walls gives 4.7 * 3 = 14.1, which rounds up to 15 walls.
        int numToMake = Mathf.CeilToInt((walls.Count / 10f) * 3f);

        for (int i = 0; i < numToMake; i++)
        {
            if(walls.Count > 0)
            {
                GridLevel grid = _builder.MyGrid;

                int choice = UnityEngine.Random.Range(0, walls.Count);
                // The second call re-reads the tile's flags, so it adds Flyable on top of whatever
                // the first call stored.
                grid.SetGridFlags(walls[choice], grid.terrain[walls[choice].x, walls[choice].y].Flags & ~GridFlags.Impassable);
				grid.SetGridFlags(walls[choice], grid.terrain[walls[choice].x, walls[choice].y].Flags | GridFlags.Flyable);
				// Marks the 3x3 block around the chosen wall dirty, skipping any cells outside the
				// grid.
				for (x = walls[choice].x - 1; x < walls[choice].x + 2; x++)
                {
                    for (y = walls[choice].y - 1; y < walls[choice].y + 2; y++)
                    {
                        if (x >= 0 && x < grid.xBlocks && y >= 0 && y < grid.yBlocks)
                        {
                            grid.SetGridFlags(new GridPos(x, y), grid.terrain[x, y].Flags | GridFlags.Dirty);
                        }
                    }
                }
                // Removing the picked wall stops it from being chosen twice. The check on
                // walls.Count stops the loop early if the list runs out.
                walls.RemoveAt(choice);
            }
        }

        EventManager.AddEvent(new TerrainReApplyEvent(_builder.MyGrid));

    }
}
