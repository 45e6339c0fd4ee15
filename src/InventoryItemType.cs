using UnityEngine;

/// <summary>
/// Lockerable and Trophy are separate bits and can be combined with the others.
/// </summary>
public enum InventoryItemType {
    // Values are used in parameters, combined together, so make sure they are powers of two...
    None = 0x0,

    Physical = 0x1,
    Magical = 0x2,
    Stackable = 0x4,
    Lockerable = 0x8,
    Trophy = 0x10,
    Quest = 0x20
}
