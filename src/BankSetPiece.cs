/*
 * Builds a bank sub-dungeon level from its generator and tileset, then registers a
 * BankSubDungeonHandler. Before the base pickup step, it queues a Volschenk spawn at cell (2, 4)
 * and a localized signpost at (2, 1).
 */
using UnityEngine;

public class BankSetPiece : DungeonBuilderBase
{
    public BankSetPiece() : base()
    {
    }

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
        BuildLevel(_gridManager, new BankSetPieceGenerator(), new NecroTileset(), _isRoot);
        EventManager.AddHandler(new BankSubDungeonHandler());
	}

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Volschenk), 5, myGrid, new GridPos(2, 4), null));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_VolschenkSign") }, new GridPos(2, 1));

        base.FinalisePickups();
    }
}
