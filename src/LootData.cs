using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The LootData struct collates all the information needed for display a given set of
/// accumulated loot.
/// </summary>
public struct LootData {

    /// <summary>
    /// Null until assigned. Copies of the struct share this list.
    /// </summary>
    public List<InventoryItem> loot;
    public int goldTotal;
    public int goldPocket;

}
