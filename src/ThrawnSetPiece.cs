/*
 * Builds the fixed 7 by 7 necro sub-dungeon from ThrawnSetPieceGenerator and registers
 * ThrawnSubDungeonHandler for it. It also places a readable gravestone at (3,1), whose quest
 * trigger fires GraveStoneReadEvent02, the event that handler waits for.
 */
using UnityEngine;

public class ThrawnSetPiece : DungeonBuilderBase
{
    public ThrawnSetPiece()
        : base()
	{
	}

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new ThrawnSetPieceGenerator(), new NecroTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new ThrawnSubDungeonHandler());

        // Runs after RevealGrid, so every cell ends up partially concealed rather than fully
        // revealed.
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            for (int y = 0; y < myGrid.yBlocks; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
    }

    protected override void FinalisePickups()
    {
        //Graves
        AddItemEvent(typeof(SignpostSpawnEvent),
                new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone02") },
                   new GridPos(3, 1));
        AddItemEvent(typeof(QuestTriggerSpawnEvent),
                new object[] { typeof(GraveStoneReadEvent02), "textures/Blank" },
                new GridPos(3, 1));

        base.FinalisePickups();
    }
}
