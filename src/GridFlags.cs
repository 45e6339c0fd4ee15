using UnityEngine;

public enum GridFlags {
    /// <summary>
    /// Select the tile for no criteria, i.e. negative checking for occupied.
    /// Use occupied criteria if you want to specifically select for empty cells
    /// ONLY with NO enemies and other obstructions.
    /// Same is true for the other criteria.
    /// </summary>
    None = 0x0,

    Destructible = 0x1,
    Passable = 0x2,
    Effect = 0x4,
    Flyable = 0x8,

    All = Destructible | Passable | Effect | Flyable,

    Occupied = 0x10,
    Exact = 0x20,
    Dirty = 0x40,

    Petrified = 0x80,

    /// <summary>
    /// This is a shift count, not a flag, even though it shares 0x8 with Flyable. For example,
    /// Effect 0x4 &lt;&lt; 8 gives NotEffect 0x400. Positive flags must stay below 0x100 so their
    /// negatives do not overlap them.
    /// </summary>
    NegativeShift = 0x8,      //The number of bits needed to shift to indicate the negative flag. i.e. Effect << NegativeShift == NotEffect

    NotDestructible = Destructible << NegativeShift,
    NotPassable = Passable << NegativeShift,
    NotEffect = Effect << NegativeShift,
    NotFlyable = Flyable << NegativeShift,
    /// <summary>
    /// 0x10 &lt;&lt; 8 gives 0x1000.
    /// </summary>
    NotOccupied = Occupied << NegativeShift,

    // Names the generators, tilesets and handlers use, each an alias of the flag it stands for.
    // Terrain: walls, floors and pits.
    Wall = Destructible,
    GRIDFLAG_WALL = Destructible,
    WallL = Destructible,
    Impassable = Destructible,
    Divine = Destructible,
    Opaque = Destructible,
    Detectable = Destructible,
    Vines = Destructible,
    BlockMovement = Destructible,
    N = Destructible,
    DestructibleLeftPost = Destructible,
    Indestructible = Petrified,
    WallD = Passable,
    Solid = Passable,
    EnemyPath = Passable,
    UnitPlaceable = Passable,
    MountSafe = Passable,
    Safe = Passable,
    MoveOnly = Passable,
    FloorDetail = Passable,
    OptionalFloorDetail = Passable,
    Patch1 = Passable,
    Patch2 = Passable,
    Passable_Effect = Passable,
    Passable_EffectN = Passable,
    FenceTallEntry = Passable,
    Teeth = Passable,
    Collapsing = Passable,
    Shop = Passable,
    Item = Passable,
    Bookcase = Passable,
    SouthWest = Passable,
    NorthWest = Passable,
    NotPassableFromAbove = Passable,
    Pit = Flyable,
    PitTop = Flyable,
    Chasm = Flyable,
    Water = Flyable,
    Cliff = Flyable,
    Bridge = Flyable,
    Depth1 = Flyable,
    Flyable_Effect = Flyable,
    Impassible = Flyable,
    Explored = Flyable,
    // Marks on a cell beside its terrain.
    Depth2 = Effect,
    Exit = Effect,
    Hidden = Effect,
    Corpse = Effect,
    Corrupted = Effect,
    IsPickup = Occupied,
    IsStairs = Occupied,
    IsLocked = Occupied,
    Empty = None,
    // Pattern slots that ask for a neighbour that is not a wall, or not a pit.
    NOUP = NotDestructible,
    Unblockable = NotDestructible,
    NEBlocker = NotDestructible,
    NEBlockerWindow = NotDestructible,
    NorthEast = NotDestructible,
    BreakObscure = NotDestructible,
    PitEdge = NotFlyable,
    ChasmBridge = NotFlyable,
    NoDiagonalUp = NotFlyable,
    SouthEast = NotFlyable,
    Unoccupied = NotOccupied
}
