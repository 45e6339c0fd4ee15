// Handcrafted set pieces define the contents of the dungeon.
public class ForestRegion01 : RegionBase
{
	// Constructor.
	public ForestRegion01() : base()
	{
		// Entries are Type objects, and the list keeps duplicates. LoreSubDungeon_Forest is added
		// three times among the thirteen entries, and each of the other ten set pieces and
		// sub-dungeons appears once.
		subDungeonList.Add(typeof (LoreSubDungeon_Forest));
        subDungeonList.Add(typeof(LoreSubDungeon_Forest));
        subDungeonList.Add(typeof(LoreSubDungeon_Forest));
        subDungeonList.Add(typeof(GoatGodSetPiece));
        subDungeonList.Add(typeof(DragonHeartSetPiece));
        subDungeonList.Add(typeof(KnowledgeGroveSetPiece));
        subDungeonList.Add(typeof(HitBallSetPiece));
        subDungeonList.Add(typeof(NewWorldSetPiece));
        subDungeonList.Add(typeof(TitanGuitarSetPiece));
        subDungeonList.Add(typeof(PenDragonSetPiece));
        subDungeonList.Add(typeof(SeaWarriorSetPiece));
        subDungeonList.Add(typeof(HealthGooSubDungeon));
        subDungeonList.Add(typeof(YinYangSetPiece));
	}
}
