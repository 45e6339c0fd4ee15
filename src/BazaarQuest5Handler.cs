/*
 * Works like BazaarQuest3Handler, but only while the current dungeon is one of the parent quest's
 * DungeonList keys. On either shop pickup event it scans every grid level for remaining
 * ShopInteraction or PotionShopInteraction pickups. When none are left, it sets the quest
 * complete.
 */
using System.Collections.Generic;

public class BazaarQuest5Handler : QuestHandlerBase
{
    public BazaarQuest5Handler(QuestBase _parentQuest) : base(_parentQuest)
    {
        priority = 10;
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(PotionShopPickupEvent));
    }

    private void CheckShops()
    {
        // The dungeon check reads the current Dungeon from InfoCarrier. For BazaarQuest5 only
        // RevenantDungeon passes, so clearing shops in any other dungeon has no effect. Completion
        // is tested first, so a finished quest skips both the lookup and the scan.
        if (!parentQuest.Complete && parentQuest.DungeonList.ContainsKey(InfoCarrier.GetInfoCarrier().Dungeon))
        {
            GridManager gridManager = GameManager.gridManager;

            // yes flips at the first shop found, and the checks below break out of the cell,
            // column and level loops in turn. An empty GridStack leaves yes true, which completes
            // the quest.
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
                            // Matching uses exact GetType equality, so subclasses of the two shop
                            // types are not counted as shops.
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
