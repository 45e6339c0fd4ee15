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
    Combat = 0x40,

    // Names the items and glyphs use, each an alias of the use it stands for.
    Quaff = Player,
    SelfTargeted_Standard = Player,
    PlayerPotion = Player,
    Health = Player,
    Healing = Player,
    onSelf = Player,
    PlayerOnly = Player,
    USE_TYPE_PERSONAL = Player,
    UseTypeAndPopup = Player,
    Limited = Player,
    All = Player,
    NEED_TARGET = Player,
    OutOfCombat = Player,
    HealpotOutOfCombat = Player,
    WhileMoving = Player,
    walk = Player,
    dungeon = Player,
    toggle = Player,
    InCombat = Combat,
    combat = Combat,
    HealpotInCombat = Combat,
    AllowWhenInDanger = Combat,
    AlwaysUsable = Combat,
    Melee = Combat,
    AlwaysUse = Player | Combat,
    Anything = Targeted,
    Glyph = Targeted,
    RequiresClick = Targeted,
    Spell = Targeted,
    OnGrid_Single = Targeted,
    MapCursor = Targeted,
    onEnemy = Targeted | Enemy,
    Drag = Targeted | Enemy,
    Both_01_Target_Standard = Targeted | Enemy | Ranged,
    Throw = Enemy | Ranged,
    OnGrid_MousePosition = Enemy | Ranged,
    AtTile = EmptySpace,
    Map = EmptySpace,
    Walls = Wall,
    TargetGrid = Wall,
    BadConversions = None,
    CostsKarma = None,
    Karma = None,
    DontRemove = None,
    HealpotGametext = None,
    InitialUseOnly = None,
    LongDescription = None,
    MeleeAttackDisabled = None,
    RowAttackDisabled = None,
    Movement = None,
    OnGrid_Explanation = None,
    READY = None,
    StartPhase = None,
    USE_TYPE_HOLDER_CONSUMED = None,
    interrupt = None
}
