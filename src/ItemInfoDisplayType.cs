/*
 * Item info layouts: stackable, inventory, top or full shop view, and full.
 */
using UnityEngine;

public enum ItemInfoDisplayType {
    stackable,
    inventory,
    shop_top,
    shop_full,
    full
}
