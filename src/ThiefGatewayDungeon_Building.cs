/*
 * Map entry for ThiefGatewayDungeon, with localized name and description, a map position of (7.7,
 * 5.7), and small and large swamp layer buttons. Flag 121 is on for the small view and off for the
 * large one, and 122 is on for the large view. Flags 125 and 126 are its silver and gold flags.
 */
using UnityEngine;

public class ThiefGatewayDungeon_Building : DungeonBuildingBase
{
	public ThiefGatewayDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Desc");
		this.dungeon = new ThiefGatewayDungeon();
		this.mapPos = new Vector2(7.7f, 5.7f);
		this.layerButtonName = "smSouthrnSwamp";
		this.layerButtonName_large = "SouthrnSwamp";
		this.flagsOn.SetFlag(121, true);
		this.flagsOff_large.SetFlag(121, true);
		this.flagsOn_large.SetFlag(122, true);
		this.silverFlags.SetFlag(125, true);
		this.goldFlags.SetFlag(126, true);
	}
}
