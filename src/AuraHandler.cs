/*
 * Places auras around bosses and altars when auras are generated for a level, and turns collected
 * altar aura pickups into piety. The generate pass visits every cell once: a boss fills its
 * in-bounds 3 by 3 block with BossAura objects, and an altar surrounds itself with AltarAuraPickup
 * objects tied to it.
 */
using System.Collections.Generic;

using UnityEngine;

public class AuraHandler : GameEventHandler
{
    /// <summary>
    /// Lists the two event types that the overloads below take.
    /// </summary>
    public AuraHandler() : base(25)
    {
        
        typeList.Add(typeof(GenerateAurasEvent));
        typeList.Add(typeof(AltarAuraPickupEvent));
    }

    public virtual void ProcessGameEvent(GenerateAurasEvent _event)
    {
        GridLevel gridLevel = _event.grid;
        {
            GridBlock gridBlock;
            for (int y = 0; y < gridLevel.yBlocks; y++)
            {
                for (int x = 0; x < gridLevel.xBlocks; x++)
                {
                    if (gridLevel.IsEnemy(x, y))
                    {
                        EnemyBase enemy = gridLevel.GetEnemy(x, y);
                        if (enemy.IsBoss)
                        {
                            // Offsets of -1 to 1 on both axes include the boss's own cell, and the
                            // bounds test clips the block at edges, e.g. a boss at (0, 0) gets
                            // auras only on (0,0), (1,0), (0,1) and (1,1).
                            for (int i = -1; i < 2; i++)
                            {
                                for (int j = -1; j < 2; j++)
                                {
                                    if (x + i >= 0 && y + j >= 0 && x + i < gridLevel.xBlocks && y + j < gridLevel.yBlocks)
                                    {                                        
                                        gridBlock = gridLevel.terrain[x + i, y + j];
                                        BossAura aura = new BossAura();
                                        aura.PlaceInGrid(gridLevel, x + i, y + j);
                                    }
                                }
                            }
                        }
                    }
                    // The altar check runs on every cell, whether or not it holds a boss.
                    List<PickupBase> list = gridLevel.GetPickupList(x, y);
                    AltarInteraction altar = null;
                    // With more than one altar in a cell, the last one in the list is kept.
                    foreach (PickupBase item in list)
                    {
                        if (item is AltarInteraction)
                        {
                            altar = (AltarInteraction)item;
                        }
                    }
                    if (altar != null)
                    {
                        for (int i = -1; i < 2; i++)
                        {
                            for (int j = -1; j < 2; j++)
                            {
                                if (x + i >= 0 && y + j >= 0 && x + i < gridLevel.xBlocks && y + j < gridLevel.yBlocks)
                                {
                                    // Unlike the boss case, the centre is skipped, so an altar
                                    // gets at most eight pickups.
                                    if (i != 0 || j != 0)
                                    {
                                        gridBlock = gridLevel.terrain[x + i, y + j];
                                        AltarAuraPickup pickup = new AltarAuraPickup(altar);
                                        pickup.PlaceInGrid(gridLevel, x + i, y + j);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(AltarAuraPickupEvent _event)
    {
        // The pickup is killed and removed at its own gridX and gridY on the current grid, then a
        // PlayerPietyEvent of 1 is queued for the player.
        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 1));
    }
}
