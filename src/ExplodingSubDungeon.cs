/// <summary>
/// Builds an oasis level with the pain tileset and registers an ExplodingSignHandler for it. It
/// then queues the pickups before the base ones: three blood spawns, five level-11 BarbPlant
/// enemies, and a quest trigger that raises ExplodingSignEvent with sprite 3082.
/// </summary>
public class ExplodingSubDungeon : DungeonBuilderBase
{
  public ExplodingSubDungeon() {
  }

  public override void Build(GridManager _gridManager, bool _isRoot)
  {
    this.BuildLevel(_gridManager, new OasisGenerator(4, 6, 6, 2, 2, false, 4), new DungeonPainTileset(), _isRoot);
    EventManager.AddHandler(new ExplodingSignHandler());
  }

  protected override void FinalisePickups()
  {
    this.AddMultipleItemEvents(3, typeof (BloodSpawnEvent));
    for (int index = 0; index < 5; ++index)
      EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 11, this.myGrid, new GridPos(), null));
    this.AddItemEvent(typeof (QuestTriggerSpawnEvent), new object[2]
    {
       typeof (ExplodingSignEvent),
       3082
    }, new GridPos());
    base.FinalisePickups();
  }
}
