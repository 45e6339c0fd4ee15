using UnityEngine;

public class TutorialDungeon04_Building : DungeonBuildingBase {
	/// <summary>
	/// Opens from the kingdom panel; turns on the Tutorial0 and Tutorial1 layers and turns off
	/// Tutorial2.
	/// </summary>
	public TutorialDungeon04_Building () : base(KingdomManager.interfaceManager.KingdomPanel) {
		name = TextManager.getTextManager().GetText("Dungeon_Tut4_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");
		dungeon = new TutorialDungeon04();
		mapPos = new Vector2(13.0f, 9.5f);
		layerButtonName = "Tutorial4";
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tutorial0, true);
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tutorial1, true);
		flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.Tutorial2, true);
	}
}
