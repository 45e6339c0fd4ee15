/*
 * Marks its parent quest complete once no ShopInteraction or PotionShopInteraction pickup is left
 * on any grid level. Both shop pickup events go to CheckShops. CheckShops scans every cell of
 * every level in GridManager.GridStack and stops at the first shop it finds.
 */
using System.Collections.Generic;

public class BazaarQuest3Handler : QuestHandlerBase
{
    public BazaarQuest3Handler(QuestBase _parentQuest) : base(_parentQuest)
    {
        priority = 10;
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(PotionShopPickupEvent));
    }

    /// <summary>
    /// Only exact types match, because GetType equality means a subclass of either shop interaction
    /// does not count as a shop. If GridStack holds no levels, the flag stays true and the quest
    /// completes.
    /// </summary>
    private void CheckShops()
    {
        // Once Complete is set, later pickup events skip the scan entirely.
        if (!parentQuest.Complete)
        {
            GridManager gridManager = GameManager.gridManager;

            // yes starts true and flips to false at the first shop found. The checks after each
            // inner loop pass that result out through the cell, column and level loops in turn.
            bool yes = true;
            foreach (GridLevel gridLevel in gridManager.GridStack)
            {
                for (int x = 0; x < gridLevel.xBlocks; x++)
                {
                    for (int y = 0; y < gridLevel.yBlocks; y++)
                    {
                        List<PickupBase> theList = gridLevel.GetPickupList(x, y);
                        foreach (PickupBase pickup in theList)
                        {
                            if (pickup.GetType() == typeof(ShopInteraction))
                            {
                                yes = false;
                                break;
                            }
                            else if (pickup.GetType() == typeof(PotionShopInteraction))
                            {
                                yes = false;
                                break;
                            }
                        }
                        if (!yes)
                        {
                            break;
                        }
                    }
                    if (!yes)
                    {
                        break;
                    }
                }
                if (!yes)
                {
                    break;
                }
            }

            if (yes)
            {
                parentQuest.Complete = true;
            }
        }
    }

    virtual public void ProcessGameEvent(ShopPickupEvent _event)
    {
        CheckShops();
    }
    virtual public void ProcessGameEvent(PotionShopPickupEvent _event)
    {
        CheckShops();
    }
}
