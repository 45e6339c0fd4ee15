/*
 * Sets up a dungeon with MeatManBoss and GolemBoss as boss types, no trophy drops and desert
 * songs, then builds a 20 by 20 standard layout whose enemies are golems, animated armour and meat
 * men. The one altar it adds is for GodMysteraAnnur, and before the base pickup step that altar is
 * moved to a cell diagonally near the player.
 */
using System;
using UnityEngine;



public class GoldWizardDungeon : DungeonBuilderBase
{
    public GoldWizardDungeon() :
        base()
    {
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;

        bossTypeList.Add(typeof(MeatManBoss));
        bossTypeList.Add(typeof(GolemBoss));

        trophyDrops = false;

        introSongList.Clear();
        introSongList.Add("DesertIntro2");


        normalSongList.Clear();
        normalSongList.Add("DesertLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(MeatMan));

        base.BuildLevel(_gridManager, new StandardGenerator(20 /* x size */, 20 /* y size */, 2 /* max size */, 2 /* max distance */, false /* clear areas */), new EgyptTileset(), _isRoot);

    }


    protected override void PlaceAltars()
    {
        // Replaces the base altar placement with a single GodMysteraAnnur altar.
        AddItemEvent(typeof(AltarSpawnEvent), new GodMysteraAnnur());
    }


    protected override void FinalisePickups()
    {
        bool altarDetect = false;
        foreach (SpawnPickupEventBase e in ItemList)
        {
            if (e.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent a = (AltarSpawnEvent)e;
                if (a.god.GetType() == typeof(GodMysteraAnnur))
                {
                    altarDetect = true;
                    int x = UnityEngine.Random.Range(0, 2);
                    // Range(0, 2) yields 0 or 1, mapped to an offset of -2 or +2; e.g. 0 gives
                    // floor(-0.5 * 4) = -2, so the altar lands two cells from the player on each
                    // axis.
                    x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                    int y = UnityEngine.Random.Range(0, 2);
                    y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                    int count = 0;
                    // Redraws while the cell does not allow items, for up to 25 counted tries;
                    // out-of-bounds draws undo their increment so they do not use up a try, and if
                    // every try fails the last drawn cell is kept.
                    while (!MyGrid.AllowsItems(x, y) && count < 25)
                    {
                        if (count < 25)
                        {
                            count++;
                        }
                        x = UnityEngine.Random.Range(0, 2);
                        x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                        y = UnityEngine.Random.Range(0, 2);
                        y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                        if (!MyGrid.InBounds(x, y))
                        {
                            count--;
                        }
                    }
                    a.gridX = x;
                    a.gridY = y;
                }
            }
        }

        base.FinalisePickups();
    }

}
