/*
 * Builds a 5 by 5 blank level with the necro tileset and stocks it with pickups tied to one
 * randomly chosen tundra lore entry. Build only delegates to BuildLevel. FinalisePickups always
 * queues five gold spawns and draws a lore number from 0 to 9. It then registers a LoreHandler and
 * a signpost for the padded text key, adds that entry's item, gold or enemies, and calls the base
 * FinalisePickups last.
 */
using UnityEngine;
using System;

public class LoreSubDungeon_Tundra : DungeonBuilderBase
{

    public LoreSubDungeon_Tundra()
	{
	}

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new BlankGenerator(5, 5), new NecroTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        Chooser minmax = new Chooser(new object[] { 1, 2, 3 }, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[] { minmax });

        TextManager tManager = TextManager.getTextManager();
        // With ints, Range(0, 10) yields 0 to 9, which matches the ten branches below. For
        // example, 3 is padded to "03" and gives the key "DungeonLore_Tundra_Sign003".
        int loreNum = Mathf.FloorToInt(UnityEngine.Random.Range(0, 10));

        string chosenText = loreNum.ToString();
        if (chosenText.Length < 2)
        {
            chosenText = "0" + chosenText;
        }

        string loreText = "DungeonLore_Tundra_Sign0" + chosenText;
        EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), loreText));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tManager.GetText(loreText) }, new GridPos(-1, -1));

        if (loreNum == 0) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new FakeBeardItem() }, new GridPos()); }
        if (loreNum == 1) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new FakeIllusionOrbItem() }, new GridPos()); }
        if (loreNum == 2) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new ArmourWandItem() }, new GridPos()); }
        if (loreNum == 3) 
        {
            // Entry 3 changes a new BloodPowerGlyph before spawning it: ConversionValue 0,
            // ManaCost 1, a name from the deplete key, and a description made of the deplete text
            // followed by the usual glyph description.
            GlyphItem bloodGlyph = new BloodPowerGlyph();
            bloodGlyph.ConversionValue = 0;
            bloodGlyph.Name = TextManager.getTextManager().GetText("InvItemName_BloodPowerGlyph_deplete");
            bloodGlyph.Description = TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph_deplete")+TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph");
            bloodGlyph.ManaCost = 1;
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { bloodGlyph }, new GridPos()); 
        }
        if (loreNum == 4) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedHeroHelmetItem() }, new GridPos()); }
        if (loreNum == 5) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedVampireSwordItem() }, new GridPos()); }
        if (loreNum == 6) 
        {
            // Entry 6 adds one extra gold spawn whose chooser offers 5, 6 or 7 instead of 1, 2 or
            // 3.
            minmax = new Chooser(new object[] { 5, 6, 7 }, true);
            AddMultipleItemEvents(1, typeof(GoldSpawnEvent), new object[] { minmax }); 
        }
        if (loreNum == 7) { AddItemEvent(typeof(ItemSpawnEvent), new object[] { new CrackedNamtarWardItem() }, new GridPos()); }
        if (loreNum == 8) 
        {
            // Entry 8 queues three separate single-Imp spawns, and entry 9 below spawns three
            // separate horn items.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1), null));
        }
        if (loreNum == 9) 
        {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WarlordGoatHornItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WarlordGoatHornItem() }, new GridPos());
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WarlordGoatHornItem() }, new GridPos());
        }

        base.FinalisePickups();
    }


}
