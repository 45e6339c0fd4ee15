/*
 * Builds the fountain level and registers a new BloodFountainHandler so the fountain events have a
 * receiver. It then reveals the grid, and FinalisePickups places the fountain trigger at cell (2,
 * 2) before running the base step.
 */
using UnityEngine;

public class BloodFountainSetPiece : DungeonBuilderBase
{
    public BloodFountainSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
		BuildLevel(_gridManager, new GoatGodSetPieceGenerator(), new NecroTileset(), _isRoot);

		EventManager.AddHandler(new BloodFountainHandler()); 
		
        RevealGrid();
    }

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(BloodFountainEvent), 16399 }, new GridPos(2, 2));

		base.FinalisePickups();
	}
}
