/// <summary>
/// A region whose pool of sub-dungeon and set-piece types holds eleven entries. LoreSubDungeon01 is
/// listed three times and each other type once.
/// </summary>
public class CitySurroundsRegion01 : RegionBase
{
    public CitySurroundsRegion01()
    {
        this.subDungeonList.Add(typeof(LoreSubDungeon01));
        this.subDungeonList.Add(typeof(LoreSubDungeon01));
        this.subDungeonList.Add(typeof(LoreSubDungeon01));
        this.subDungeonList.Add(typeof(ExplodingSubDungeon));
        this.subDungeonList.Add(typeof(HitBallSetPiece));
        this.subDungeonList.Add(typeof(EnemyGuardingSubDungeon));
        this.subDungeonList.Add(typeof(HealthGooSubDungeon));
        this.subDungeonList.Add(typeof(ManaDjinnSubDungeon));
        this.subDungeonList.Add(typeof(GraveyardSetPiece));
        this.subDungeonList.Add(typeof(ThrawnSetPiece));
        this.subDungeonList.Add(typeof(YinYangSetPiece));
    }
}
