/*
 * Builds a small set-piece level from the 8 by 3 kennel generator with the necro tileset, then
 * places its contents. FinalisePickups queues two signposts, a Zombie spawn and two item pickups.
 * Each position it uses is flagged Passable in that generator's layout.
 */
using UnityEngine;

public class KennelSetPiece : DungeonBuilderBase
{
    public KennelSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new KennelSetPieceGenerator(), new NecroTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_UndeadKennel") }, new GridPos(6, 1));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_UndeadKennelDog") }, new GridPos(1, 2));

        // Unlike the signposts and pickups, the enemy spawn is queued straight on EventManager
        // against myGrid instead of through AddItemEvent.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(4, 1), null));

        // Pickups
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { new ZombieDogItem() }, new GridPos(0, 1));
        // (0, 1) and (2, 1) are Passable cells in row 1 that open only onto the row 2 corridor.
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WhistleItem() }, new GridPos(2, 1));

        base.FinalisePickups();
    }
}
