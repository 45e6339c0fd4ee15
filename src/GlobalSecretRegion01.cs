/// <summary>
/// Secret region offering four sub-dungeon types, including the Glenrick set piece, with its
/// frequency set to 4.
/// </summary>
public class GlobalSecretRegion01 : RegionBase
{
    public GlobalSecretRegion01()
    {
        subDungeonList.Add(typeof(SecretTreasureDungeon));
        subDungeonList.Add(typeof(SecretMonsterDungeon));
        subDungeonList.Add(typeof(SecretBlacksmithDungeon));
        subDungeonList.Add(typeof(GlenrickSetPiece));

        frequency = 4;
    }
}
