using UnityEngine;

public class TutorialDungeon04_Building : DungeonBuildingBase {
	/// <summary>
	/// Opens from the kingdom panel and appears on the map only in Map and Build states, never
	/// during Battle.
	/// </summary>
	public TutorialDungeon04_Building () : base(KingdomManager.interfaceManager.KingdomPanel) {
		name = TextManager.getTextManager().GetText("Dungeon_Tut4_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");
		dungeon = new TutorialDungeon04();
		mapPos = new Vector2(13.0f, 9.5f);
		layerButtonName = "Tutorial4";
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
		flagsOn.SetFlag(KingdomState.Map, true);
		flagsOn.SetFlag(KingdomState.Build, true);
		flagsOff.SetFlag(KingdomState.Battle, true);
	}
}
