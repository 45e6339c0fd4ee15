/// <summary>
/// Builds the goat room with CultGoatGenerator and registers a CultGoatHandler. At pickup time it
/// places a signpost at (1,3) in the corridor and a level 1 SacrificeGoat at (1,1) inside the room.
/// </summary>
public class CultGoatSetPiece : DungeonBuilderBase
{
	public CultGoatSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new CultGoatGenerator(), new NecroTileset(), _isRoot);

		EventManager.AddHandler(new CultGoatHandler());
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		string name = "SubDungeonSign_CultGoat";

		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText(name) }, new GridPos(1, 3));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(SacrificeGoat), 1, myGrid, new GridPos(1, 1)));

		base.FinalisePickups();
	}
}
