/*
 * Bonus child level of TutorialDungeon03. It is built on EgyptDeepTileset with its own generator,
 * starts at (3,3) and is revealed right after BuildLevel. Its FinalisePickups adds a cluster of
 * gold before the base pickups.
 */
using UnityEngine;

public class TutorialDungeon03_TreasureDungeon : DungeonBuilderBase
{
    public TutorialDungeon03_TreasureDungeon()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new TutorialDungeon03_TreasureDungeonGenerator(), new EgyptDeepTileset(), _isRoot);
        sourcePos = new GridPos(3, 3);
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager tM = TextManager.getTextManager();

        // 125 gold at (7,11) plus 4 on each of its four neighbours gives 141 gold in all.
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 125 }, new GridPos(7, 11));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 4 }, new GridPos(6, 11));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 4 }, new GridPos(8, 11));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 4 }, new GridPos(7, 12));
        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 4 }, new GridPos(7, 10));

        base.FinalisePickups();
    }

}
