using UnityEngine;

/// <summary>
/// Set piece built from a fixed generator and fully revealed, with the pacifist transmuter at a
/// fixed square.
/// </summary>
public class FindTransmuterSetPiece : DungeonBuilderBase
{
    // Constructor.
    public FindTransmuterSetPiece()
        : base()
    {
    }

    // Build the standard level.
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Build a standard game level.
        BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new DeepCaveTileset(), _isRoot);

		// Reveals the whole grid, so the player sees the transmuter from the start.
		RevealGrid();
    }

	// Finalises all set pickups, items that can be found in the level.
	protected override void FinalisePickups()
	{
        // Spawn the transmuter.

        EventManager.AddEvent(new EnemySpawnEvent(typeof (TransmuterFindPacifist), 1, myGrid, new GridPos(12, 12), null));

		// Do base pickup finalising.
		base.FinalisePickups();

        Debug.Log("TRANSMUTE");
    }

}
