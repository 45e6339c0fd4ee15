/*
 * Sets up the map building that launches a new ShiftingDungeon, with its localized name and
 * description, its map position, and layer flags for its normal, large, silver and gold map
 * states.
 */
using UnityEngine;

public class ShiftingDungeon_Building : DungeonBuildingBase
{
	public ShiftingDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Shifting_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Shifting_Desc");
		this.dungeon = new ShiftingDungeon();
		this.mapPos = new Vector2(11.5f, 15.5f);
		this.layerButtonName = "smShiftingPassages";
		this.layerButtonName_large = "ShiftingPassages";
		this.flagsOn.SetFlag((int)MapLayerSet_LayerFlags.ShiftingPassages0, true);
		// In the large view, layer 0 is turned off and layer 1 on; the small view turns layer 0
		// on.
		this.flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.ShiftingPassages0, true);
		this.flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.ShiftingPassages1, true);
		this.silverFlags.SetFlag((int)MapLayerSet_LayerFlags.ShiftingPassagesB0, true);
		this.goldFlags.SetFlag((int)MapLayerSet_LayerFlags.ShiftingPassagesB1, true);
	}
}
