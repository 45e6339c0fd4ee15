using UnityEngine;

/// <summary>
/// Members marked Effect, Target and Condition are combined into one value.
/// </summary>
public enum InventoryItemUseInfo {
    // Values are used in parameters, combined together, so make sure they are powers of two...
    None = 0x0,

    // Effect...
    Targeted = 0x1,

    // Target...
    Enemy = 0x2,

    // Target...
    Player = 0x4,

    // Effect...
    Ranged = 0x8,

    // Target...
    EmptySpace = 0x10,

    // Target...
    Wall = 0x20,

    // Condition...
    Combat = 0x40
}
