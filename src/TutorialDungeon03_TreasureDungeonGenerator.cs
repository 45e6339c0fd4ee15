/// <summary>
/// Treasure room under the third tutorial dungeon: a winding passage from (3,3) to the gold vault around (7,11).
/// </summary>
public class TutorialDungeon03_TreasureDungeonGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "###########",
        "###########",
        "##...######",
        "##...######",
        "###.#######",
        "###.#######",
        "###.#######",
        "###....####",
        "######.####",
        "######.####",
        "######...##",
        "######...##",
        "######...##",
        "###########",
    };

    public TutorialDungeon03_TreasureDungeonGenerator() : base(layout, 3, 3)
    {
    }
}
