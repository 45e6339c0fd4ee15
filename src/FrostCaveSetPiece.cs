/// <summary>
/// Build a custom map cave piece
/// </summary>
public class FrostCaveSetPiece : DungeonBuilderBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    public FrostCaveSetPiece()
    {
    }

    /// <summary>
    /// Build the level
    /// </summary>
    /// <param name="_gridManager">Manager</param>
    /// <param name="_isRoot">Root?</param>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Uses the ice cave tileset, not a forest one, together with the fixed-layout generator.
        base.BuildLevel(_gridManager, new FrostCaveSetPieceGenerator(), new IceCaveTileset(), _isRoot);
    }

    /// <summary>
    /// Spawn yer stuff
    /// </summary>
    protected override void FinalisePickups()
    {
        // Spawn a boss
        EventManager.AddEvent(new EnemySpawnEvent(typeof(FrostCaveTroll), 9, myGrid, new GridPos(2,2)));

        // Spawn a somewhat useful item
        AddItemEvent(typeof(ItemSpawnEvent), new KnockBackGlyph(), new GridPos(2, 6));

        // Base class
        base.FinalisePickups();
    }
}
