/// <summary>
/// A dungeon builder that builds one level from TitanGuitarSetPieceGenerator with a
/// DeepCaveTileset, calls RevealGrid, and then places a signpost at (9, 9) and a TitanGuitarItem at
/// (4, 4) before the base pickups.
/// </summary>
public class TitanGuitarSetPiece : DungeonBuilderBase {
	
	public TitanGuitarSetPiece() 
	{
	}
	
	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.BuildLevel( _gridManager, new TitanGuitarSetPieceGenerator(), new DeepCaveTileset(), _isRoot );
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		AddItemEvent( typeof( SignpostSpawnEvent ), new object[] { TextManager.getTextManager().GetText( "DungeonSign_TitanGuitar" ) }, new GridPos( 9, 9 ) );
		AddItemEvent( typeof( ItemSpawnEvent ), new object[] { new TitanGuitarItem() }, new GridPos( 4, 4 ) );

		base.FinalisePickups();
	}
}
