/*
 * Small sub-dungeon built as an open area on the dungeon tileset and stocked with two gold drops,
 * one potion and a signpost.
 */
using UnityEngine;

public class WaystationSubDungeon : DungeonBuilderBase
{
	public WaystationSubDungeon() : base()
    {

	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
    {
		BuildLevel( _gridManager, new OpenAreaGenerator( 4, 5, 5, 2, 2, false), new DungeonTileset(), _isRoot );
    }
	
	protected override void FinalisePickups()
	{
		// 1-3 gold
	    Chooser goldChooser = new Chooser(new object[] { 1, 2, 3 }, true);
		// Both gold spawn events share one chooser over 1, 2 or 3.
		AddMultipleItemEvents(2, typeof(GoldSpawnEvent), new object[] { goldChooser });
		
	    // A single item is chosen from a health potion or a mana potion.
	    Chooser chooser = new Chooser(new object[] { new HealthPotionItem(), new ManaPotionItem() }, false);	
	    AddItemEvent(typeof(ItemSpawnEvent), new object[] { chooser });
	    
	    TextManager textManager = TextManager.getTextManager();
        string s = textManager.GetText("DungeonSign_Waystation");
        
        // The signpost carries the localized waystation text and is placed at (-1, -1).
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { s }, new GridPos( -1, -1));
        
		// These pickups are queued before the base finalisation runs.
		base.FinalisePickups();
	}
}
