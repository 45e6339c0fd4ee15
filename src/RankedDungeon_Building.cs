/// <summary>
/// Map building entry for the RankedDungeon. It sets the localized name and description, map
/// position, layer button names, and the numbered flags it switches for the small, large, silver
/// and gold states.
/// </summary>
public class RankedDungeon_Building : DungeonBuildingBase
{
		public RankedDungeon_Building()
		{
				name = TextManager.getTextManager().GetText("Dungeon_Ranked_Name");
				description = TextManager.getTextManager().GetText("Dungeon_Ranked_Desc");
				dungeon = new RankedDungeon();
				mapPos = new UnityEngine.Vector2(9.5f, 11.5f);
				layerButtonName = "smGrimmsGrotto";
				layerButtonName_large = "GrimmsGrotto";
				flagsOn.SetFlag(151, true);
				flagsOff_large.SetFlag(151, true);
				flagsOn_large.SetFlag(152, true);
				silverFlags.SetFlag(155, true);
				goldFlags.SetFlag(156, true);
		}
}
