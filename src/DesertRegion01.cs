using UnityEngine;
/// <summary>
/// Pool of side dungeons for the desert.
/// </summary>
public class DesertRegion01 : RegionBase
{
	public DesertRegion01 (): base ()
	{
		// Adding LoreSubDungeon_Desert three times gives it three entries in the list.
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(ExplodingSubDungeon));
		subDungeonList.Add(typeof(SorcererSubDungeon));
		subDungeonList.Add(typeof(StrangePotionSetPiece));
		subDungeonList.Add(typeof(EnemyGuardingSubDungeon));
		subDungeonList.Add(typeof(YinYangSetPiece));
	}
}
