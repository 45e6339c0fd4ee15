using UnityEngine;

/// <summary>
/// The arena under the naga city. The player arrives at (4,14) beside the gatekeeper; NagaCityHandler
/// runs the waves at (1,2), (7,2), (1,6), (7,6), the champions on rows 4 to 6 and the prince at (4,3).
/// </summary>
public class NagaArenaSetPiece : DungeonBuilderBase
{
    public NagaArenaSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new BlankGenerator(9, 16), new SwampRuinTileset(), _isRoot);
        // The parent links its stairs to playerPos, so the arrival is fixed at the entrance.
        playerPos = new GridPos(4, 14);
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        // Stepping on the trigger starts the first wave; NagaCityHandler remembers this grid as the arena.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(ArenaStartEvent01), "textures/Blank" }, new GridPos(4, 11));
        EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, new GridPos(7, 14), typeof(ArenaGodEvent), 16402, textManager.GetText("SubDungeonSign_NagaCityArena_Altar"), textManager.GetText("SubDungeonSign_NagaCityArena_AltarVerb")));
        base.FinalisePickups();
    }
}
