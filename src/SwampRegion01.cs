/*
 * Fills the swamp region's sub-dungeon list with twelve sub-dungeon and set-piece types.
 * LoreSubDungeon_Swamp is added three times, so it takes three of the twelve entries.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SwampRegion01 : RegionBase
{
	public SwampRegion01()
	{
		subDungeonList.Add (typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add (typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add (typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add (typeof(ExplodingSubDungeon));
		subDungeonList.Add (typeof(VampChefSetPiece));
		subDungeonList.Add (typeof(EelRootSubDungeon));
		subDungeonList.Add (typeof(CorrosiveSubDungeon));
		subDungeonList.Add (typeof(MonsterShopSetPiece));
		subDungeonList.Add (typeof(SolitudeSetPiece));
		subDungeonList.Add (typeof(SpiderTempleSetPiece));
		subDungeonList.Add (typeof(GraveyardSetPiece));
		subDungeonList.Add(typeof(SeaWarriorSetPiece));
	}

}
