/*
 * Handles enemy spawn events for GoldTinkerBoss. On level 1 it copies the item types from the
 * InfoCarrier shop into its own list. On later levels it marks the spawned boss as having spoken
 * and, while the list has entries, spawns one randomly picked item near the boss, removing that
 * type so it cannot be drawn again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public class GoldTinkerHandler : GameEventHandler
{
    /// <summary>
    /// Shop item types gathered on level 1; each later boss spawn takes one out.
    /// </summary>
    private List<Type> itemList;

    public GoldTinkerHandler()
        : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        itemList = new List<Type>();

    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if ((_event.enemyType == typeof(GoldTinkerBoss)) && (_event.level>1))
        {
            EnemyBoss boss = (EnemyBoss)_event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
            boss.hasSpoken = true;
        }

        if ((_event.enemyType == typeof(GoldTinkerBoss)) && (_event.level>1) && (itemList.Count>0))
        {
            // Range with int bounds excludes the maximum, so the index stays within 0 to Count-1.
            int itemNum = UnityEngine.Random.Range(0, itemList.Count);
            Type itemType = itemList[itemNum];
            itemList.RemoveAt(itemNum);
            ConstructorInfo conc = itemType.GetConstructor(Type.EmptyTypes);
            InventoryItem newItem = (InventoryItem)conc.Invoke(Type.EmptyTypes);

            EventManager.AddEvent(new ItemSpawnEvent(_event.parentLevel, _event.parentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.gridX, _event.gridY)), newItem));
        }

        if ((_event.enemyType == typeof(GoldTinkerBoss)) && (_event.level==1))
        {
            InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();

            if (infoCarrier.ShopCount > 0)
            {
                foreach (Type t in infoCarrier.ShopItemTypes)
                {
                    itemList.Add(t);
                }
            }
        }
    }
}
