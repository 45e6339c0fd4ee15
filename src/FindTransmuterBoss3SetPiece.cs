using UnityEngine;

/// <summary>
/// Set piece that spawns the third transmuter boss in an open cave area; the boss carries the rock
/// heart item.
/// </summary>
public class FindTransmuterBoss3SetPiece : DungeonBuilderBase
{
    // Constructor.
    public FindTransmuterBoss3SetPiece()
		: base()
    {
    }

    // Build the standard level.
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
		// Build a standard game level.
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new CaveTileset(), _isRoot);
    }

	// Finalises all set pickups, items that can be found in the level.
	protected override void FinalisePickups()
	{		
		// Add the Transmuter Horn item spawn event.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss3), 10, myGrid, myGrid.GetRandomClearGridPos(1), new TransmuterRockHeartItem()));

		// Do base pickup finalising.
		base.FinalisePickups();
	}
}
