/// <summary>
/// Builds one level from an OasisGenerator and SwampRuinTileset, then queues five ErodePlant spawn
/// events with the argument 11, each given a new WispGemItem, before the base pickup finalisation.
/// </summary>
public class EelRootSubDungeon : DungeonBuilderBase
{
    public EelRootSubDungeon()
    {

    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new OasisGenerator(4, 5, 5, 2, 2, false, 4), new SwampRuinTileset(), _isRoot);
    }
    protected override void FinalisePickups()
    {
        for(int i = 0; i < 5; i++)
            EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 11, myGrid, new GridPos(), new WispGemItem()));
        base.FinalisePickups();
    }
}
