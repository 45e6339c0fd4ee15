/// <summary>
/// Builds a level from NewWorldSetPieceGenerator with the deep cave tileset, registers a
/// NewWorldSubDungeonHandler and reveals the whole grid at once, unlike the Namtar pieces, which
/// reveal cell by cell. FinalisePickups fills a 3 by 3 block of cells with a signpost, gold and
/// items, and spawns three trolls elsewhere before the base method runs.
/// </summary>
public class NewWorldSetPiece : DungeonBuilderBase
{
    public NewWorldSetPiece()
        : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new NewWorldSetPieceGenerator(), new DeepCaveTileset(), _isRoot);

        EventManager.AddHandler(new NewWorldSubDungeonHandler());

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        // The signpost at (7,3) sits at the middle of the block x 6 to 8, y 2 to 4. The eight
        // cells around it each get exactly one gold or item spawn.
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_NewWorldTreasure") }, new GridPos(7, 3));

        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 9 }, new GridPos(6, 2));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 7 }, new GridPos(8, 3));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 3 }, new GridPos(7, 4));

        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(SwordItem)) }, new GridPos(6, 3));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(6, 4));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WispGemItem)) }, new GridPos(7, 2));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(TokolosheCharmItem)) }, new GridPos(8, 2));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(ManaPotionItem)) }, new GridPos(8, 4));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(WorldTroll02), 10, myGrid, new GridPos(3, 12), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(WorldTroll01), 10, myGrid, new GridPos(11, 11), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(WorldTroll03), 10, myGrid, new GridPos(12, 3), null));
        base.FinalisePickups();
    }
}
