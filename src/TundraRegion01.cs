/*
 * Fills the tundra region's list of sub-dungeon types. LoreSubDungeon_Tundra is added three times,
 * so it takes three of the thirteen entries, alongside one each of the exploding, set-piece,
 * enemy-guarding and zombie-trap types.
 */
using UnityEngine;

public class TundraRegion01 : RegionBase
{
	public TundraRegion01 (): base ()
	{

		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));
		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));
		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));

		subDungeonList.Add(typeof(ExplodingSubDungeon));
	
		subDungeonList.Add(typeof(PanLabyrinthSetPiece));
		subDungeonList.Add(typeof(BloodFountainSetPiece));
		subDungeonList.Add(typeof(GoatGodSetPiece));
		
		subDungeonList.Add(typeof(KennelSetPiece));
		subDungeonList.Add(typeof(ThrawnSetPiece));
		subDungeonList.Add(typeof(VenusSetPiece));
		subDungeonList.Add(typeof(BankSetPiece));

		subDungeonList.Add(typeof(EnemyGuardingSubDungeon));
		subDungeonList.Add(typeof(ZombieTrapSetPiece));


	}
}
