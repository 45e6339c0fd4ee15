/// <summary>
/// A region whose sub-dungeon list holds three dungeon types, with frequency set to 4.
/// </summary>
public class TinkerChallengeRegion01 : RegionBase {

	public TinkerChallengeRegion01() 
	{
		subDungeonList.Add( typeof( SecretMonsterDungeon ) );
		subDungeonList.Add( typeof( SecretBlacksmithDungeon ) );
		subDungeonList.Add( typeof( GlenrickSetPiece ) );

		frequency = 4;
	}
}
