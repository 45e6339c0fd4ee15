/*
 * Builds a fixed 7x7 set piece from NagaCommanderSetPieceGenerator on the swamp ruin tileset and
 * reveals it. It then seeds a quest trigger on the start cell and places pacifist naga around a
 * commander.
 */
using UnityEngine;

public class NagaCommanderSetPiece : DungeonBuilderBase
{
  public NagaCommanderSetPiece()
    : base()
  {
  }

  public override void Build(GridManager _gridManager, bool _isRoot)
  {
    BuildLevel(_gridManager, new NagaCommanderSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
    this.RevealGrid();
  }

  protected override void FinalisePickups()
  {
    // (3,1) is the start position that NagaCommanderSetPieceGenerator always returns, so the quest
    // trigger sits on the start cell.
    AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindNagaEvent), "textures/Blank" }, new GridPos(3, 1));
    EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaCommanderPacifist), 10, this.myGrid, new GridPos(3, 5), null));
    EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaSlavePacifist), 1, this.myGrid, new GridPos(2, 4), null));
    EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaSlavePacifist), 1, this.myGrid, new GridPos(4, 4), null));
    // i runs from 1 to 5, which puts five naga in column 1 and five in column 5, all on cells the
    // generator marks passable.
    for(int i = 1; i < 6; ++i)
    {
      EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPacifist), 5, this.myGrid, new GridPos(1, i), null));
      EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPacifist), 5, this.myGrid, new GridPos(5, i), null));
    }

    base.FinalisePickups();
  }
}
