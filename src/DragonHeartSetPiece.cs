/*
 * Builds the dragon heart set piece from the frost cave set piece generator and the dark forest
 * tileset. It registers DragonHeartHandler so that picking up the heart is handled, and places a
 * signpost at (2,2) and the heart item at (2,7).
 */
using UnityEngine;

public class DragonHeartSetPiece : DungeonBuilderBase
{
    public DragonHeartSetPiece() : base()
    {
    }
    
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new FrostCaveSetPieceGenerator(), new DarkForestTileset(), _isRoot);  
        EventManager.AddHandler(new DragonHeartHandler());
    }
       
    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_DragonHeart") }, new GridPos(2, 2));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { new DragonHeartItem() }, new GridPos(2, 7));
        
        base.FinalisePickups();
    }
}
