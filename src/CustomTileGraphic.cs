/// <summary>
/// Stairs up, stairs down and signpost each have one whole graphic plus TL, TR, BL and BR variants,
/// while AltarPlinth has only one.
/// </summary>
public enum CustomTileGraphic {
    StairsUp,
    StairsDown,
    SignPost,
    AltarPlinth,
    StairsUpTL,
    StairsUpTR,
    StairsUpBL,
    StairsUpBR,
    StairsDownTL,
    StairsDownTR,
    StairsDownBL,
    StairsDownBR,
    SignPostTL,
    SignPostTR,
    SignPostBL,
    SignPostBR
}
