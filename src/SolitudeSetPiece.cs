/*
 * Builds and reveals a swamp open area, then queues a level-1 SaintSolitude spawn at a default
 * GridPos before the base finalising runs.
 */
using UnityEngine;

/// <summary>
/// A quiet swamp room where Saint Solitude waits alone.
/// </summary>
public class SolitudeSetPiece : DungeonBuilderBase
{
    public SolitudeSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new OpenAreaGenerator(3, 7, 7, 2, 3, false), new SwampTileset(), _isRoot);
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SaintSolitude), 1, myGrid, new GridPos(), null));
        base.FinalisePickups();
    }
}
