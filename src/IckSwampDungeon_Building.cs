/*
 * Map entry for the swamp dungeon: its localized name and description, an IckSwampDungeon
 * instance, a map position, small and large button names, and the map layer flags for each state.
 */
using UnityEngine;

public class IckSwampDungeon_Building : DungeonBuildingBase
{
	public IckSwampDungeon_Building ()
	{
		//must be unique
		name = TextManager.getTextManager().GetText( "Dungeon_IckSwamp_Name" );
		description = TextManager.getTextManager().GetText( "Dungeon_IckSwamp_Desc" );
		
		this.dungeon = new IckSwampDungeon();
		
		this.mapPos = new Vector2(11.2f, 4f);
		
		layerButtonName = "smIckSwamp";
		layerButtonName_large = "IckSwamp";

		flagsOn.SetFlag((int)MapLayerSet_LayerFlags.IckSwamp0, true);
		flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.IckSwamp0, true);
		flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.IckSwamp1, true);
		silverFlags.SetFlag((int)MapLayerSet_LayerFlags.IckSwampB0, true);
		goldFlags.SetFlag((int)MapLayerSet_LayerFlags.IckSwampB1, true);
	}
}
