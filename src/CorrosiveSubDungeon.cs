/// <summary>
/// Builds a single level from an OasisGenerator with a SwampRuinTileset, then queues six level-11
/// AcidPlant spawns, the last carrying a CorrosiveStickItem, before the base pickup step.
/// </summary>
public class CorrosiveSubDungeon : DungeonBuilderBase
{
	public CorrosiveSubDungeon()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OasisGenerator(4, 5, 5, 2, 2, false, 4), new SwampRuinTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		for (int i = 0; i < 5; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos(), null));
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos(), new CorrosiveStickItem()));
		base.FinalisePickups();
	}
}
