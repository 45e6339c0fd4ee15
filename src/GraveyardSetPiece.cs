/*
 * Builds a fixed graveyard level from its own generator and the swamp ruin tileset, reveals the
 * grid and registers a GraveyardSubDungeonHandler. Pickups go to fixed cells: six signposts with
 * localized grave texts, a quest trigger at 3,3 carrying the GraveStoneReadEvent01 type, and five
 * gold piles whose amounts are chosen from 1, 2 or 3.
 */
using UnityEngine;

public class GraveyardSetPiece : DungeonBuilderBase
{
    public GraveyardSetPiece()
        : base()
    { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Calls BuildLevel directly, without the base Build that the other dungeon builders run
        // first.
        base.BuildLevel(_gridManager, new GraveyardSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new GraveyardSubDungeonHandler());

    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone01") }, new GridPos(3, 3));
        // The trigger shares cell 3,3 with the first signpost and uses a blank texture.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GraveStoneReadEvent01), "textures/Blank" }, new GridPos(3, 3));


        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone03") }, new GridPos(3, 11));

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone04") }, new GridPos(9, 8));

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone05") }, new GridPos(6, 9));

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone06") }, new GridPos(6, 4));

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone07") }, new GridPos(8, 1));

        Chooser a = new Chooser(new object[]{1, 2, 3}, true);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), a);

        base.FinalisePickups();
    }
}
