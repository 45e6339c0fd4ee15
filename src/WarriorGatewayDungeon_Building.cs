/// <summary>
/// Kingdom map entry for the warrior gateway, holding its map art and the flags each state turns on
/// or off.
/// </summary>
public class WarriorGatewayDungeon_Building : DungeonBuildingBase
{
      public WarriorGatewayDungeon_Building() : base()
      {
        name = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Name");
        description = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Desc");
        dungeon = new WarriorGatewayDungeon();
        mapPos = new UnityEngine.Vector2(4.7f, 8.0f);

        layerButtonName = "smWestrnJungle";  //	The name of the layer button that appears on the kingdom map, if this building is built in that dungeon yet.
        layerButtonName_large = "WestrnJungle";	//	The name of the overlay/underlay for the kingdom map screen, using the large kingdom map.

        // Flag 66 is set for the small map, while on the large map 66 goes off and 67 comes on.
        flagsOn.SetFlag( 66, true );	//	Alter state
        flagsOff_large.SetFlag( 66, true );	//	Alter state
        flagsOn_large.SetFlag( 67, true );	//	Alter state

        silverFlags.SetFlag( 70, true ); //Completion state
        goldFlags.SetFlag( 71, true );	//Completion state
    }
}
