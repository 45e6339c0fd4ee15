/// <summary>
/// A church prep slot costing 13. After placement it partially reveals every in-bounds grid cell
/// within a Euclidean distance of 2 of each altar the builder spawned, using the distance helper
/// inherited from Church_ScoutBase.
/// </summary>
public class Church_ScoutAltar_OLD : Church_ScoutBase
{
    public Church_ScoutAltar_OLD()
    {
        this.listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutAltar");
        this.toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutAltar");
        this.cost = 13;
    }

    public override int GetSpriteNumber()
    {
        return 16394;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        foreach (SpawnPickupEventBase spawnPickupEventBase in _builder.ItemList)
        {
            if (spawnPickupEventBase.GetType() == typeof(AltarSpawnEvent))
            {
                // The loops scan the 5 by 5 box around the altar, and the distance test trims its
                // corners. For example, offset (2,0) is exactly 2 and kept, while (2,1) is about
                // 2.24 and dropped, leaving 13 cells.
                for (int i = spawnPickupEventBase.gridX - 2; i <= spawnPickupEventBase.gridX + 2; i++)
                {
                    for (int j = spawnPickupEventBase.gridY - 2; j <= spawnPickupEventBase.gridY + 2; j++)
                    {
                        // Bounds are checked first, so an altar near the edge queues no reveals
                        // for cells off the grid.
                        if (_builder.MyGrid.InBounds(new GridPos(i, j))
                            && this.CheckDistance(spawnPickupEventBase.gridX, spawnPickupEventBase.gridY, i, j) <= 2f)
                        {
                            EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, i, j));
                        }
                    }
                }
            }
        }
    }
}
