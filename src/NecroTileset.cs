/// <summary>
/// Builds the necro tileset by filling three collections. tilePatterns holds flag patterns that
/// select tiles, optionalTilePatterns holds decorative extras, and customTileGraphics holds fixed
/// tiles for stairs, signposts and the altar plinth. Each TilePattern takes a sprite level, nine
/// GridFlags written as three rows of three with the cell itself in the middle, and one or more
/// tile indices. Edge and corner patterns differ only in which surrounding slots must carry
/// Destructible | Passable. The Flyable groups later repeat those layouts with Flyable in place of
/// Destructible.
/// </summary>
public class NecroTileset : Tileset
{
    public NecroTileset()
        : base("textures/Tilesets/necroTileset", 10, 8)
    {
        // Every pattern in tilePatterns passes -1, -1 here. The optional patterns further down
        // pass other number pairs.
        TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Centre Passable with every other slot All gives a floor cell whatever surrounds it, with
        // tiles 0 to 3 added as its candidates.
        pattern.SetFlagPattern(
            (GridFlags.All), (GridFlags.All), (GridFlags.All),
            (GridFlags.All), (GridFlags.Passable), (GridFlags.All),
                (GridFlags.All), (GridFlags.All), (GridFlags.All));
        pattern.AddTile(0);
        pattern.AddTile(1);
        pattern.AddTile(2);
        pattern.AddTile(3);
        // The same local is reused for every pattern, so each one must be added to its list before
        // the next new TilePattern replaces it.
        tilePatterns.Add(pattern);

        // Main = single wall (all destructible stops wall connections to other droppables etc.)
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Same layout as the floor pattern, but with Destructible in the centre and on the Wall
        // level, so it needs nothing from the neighbours.
        pattern.SetFlagPattern(
            (GridFlags.All), (GridFlags.All), (GridFlags.All),
            (GridFlags.All), (GridFlags.Destructible), (GridFlags.All),
                (GridFlags.All), (GridFlags.All), (GridFlags.All));
        pattern.AddTile(4);
        pattern.AddTile(5);
        tilePatterns.Add(pattern);

        //floor anything goes around blocks
        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // The sprite level and flag pattern are identical to the first floor pattern; only the
        // tiles differ: 63, 53 and 43.
        pattern.SetFlagPattern(
            (GridFlags.All), (GridFlags.All), (GridFlags.All),
            (GridFlags.All), (GridFlags.Passable), (GridFlags.All),
                (GridFlags.All), (GridFlags.All), (GridFlags.All));
        pattern.AddTile(63);
        pattern.AddTile(53);
        pattern.AddTile(43);
        tilePatterns.Add(pattern);

        //floor anything goes around flyable blocks
        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // Flyable centre with no neighbour condition, and tile 6 is its only tile.
        pattern.SetFlagPattern(
            (GridFlags.All), (GridFlags.All), (GridFlags.All),
            (GridFlags.All), (GridFlags.Flyable), (GridFlags.All),
                (GridFlags.All), (GridFlags.All), (GridFlags.All));
        pattern.AddTile(6);
        tilePatterns.Add(pattern);



        // Edges
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Each edge pattern adds one condition to the single wall: one slot next to the centre
        // must be Destructible | Passable. Here it is the bottom middle slot; the next three use
        // the top, left and right slots for tiles 11, 12 and 13.
        pattern.SetFlagPattern(
            (GridFlags.All), (GridFlags.All), (GridFlags.All),
            (GridFlags.All), (GridFlags.Destructible), (GridFlags.All),
                (GridFlags.All), GridFlags.Destructible|GridFlags.Passable, (GridFlags.All));
        pattern.AddTile(10);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            (GridFlags.All), GridFlags.Destructible | GridFlags.Passable, (GridFlags.All),
            (GridFlags.All), (GridFlags.Destructible), (GridFlags.All),
                (GridFlags.All), (GridFlags.All), (GridFlags.All));
        pattern.AddTile(11);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(12);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible | GridFlags.Passable,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(13);
        tilePatterns.Add(pattern);

        // Corners
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Corners need two adjacent edge slots to be Destructible | Passable: top and right for
        // tile 20, right and bottom for 21, left and bottom for 22, and top and left for 23.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Destructible | GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible | GridFlags.Passable,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(20);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible | GridFlags.Passable,
                GridFlags.All, GridFlags.Destructible | GridFlags.Passable, GridFlags.All);
        pattern.AddTile(21);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.Destructible | GridFlags.Passable, GridFlags.All);
        pattern.AddTile(22);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Destructible | GridFlags.Passable, GridFlags.All,
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(23);
        tilePatterns.Add(pattern);

        // Diag Corners
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Diagonal corners need one corner slot to be Destructible | Passable and the two edge
        // slots beside it to be plain Destructible. The corner slot is bottom-left for tile 30,
        // top-left for 31, top-right for 32 and bottom-right for 33.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
                GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible, GridFlags.All);
        pattern.AddTile(30);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(31);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible | GridFlags.Passable,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(32);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
                GridFlags.All, GridFlags.Destructible, GridFlags.Destructible | GridFlags.Passable);
        pattern.AddTile(33);
        tilePatterns.Add(pattern);

        //floor specials where we ignore destructibles

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // These Floor patterns reuse the edge layouts with Flyable. Tiles 14 to 17 need Flyable |
        // Passable in the bottom, top, left and right slot in turn, matching tiles 10 to 13.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All);
        pattern.AddTile(14);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(15);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(16);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable | GridFlags.Passable,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(17);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // The centre carries all three flags, Flyable | Destructible | Passable, with no neighbour
        // condition, and three tiles are offered.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.Destructible | GridFlags.Passable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(46);
        pattern.AddTile(45);
        pattern.AddTile(44);
        tilePatterns.Add(pattern);

        //flyable specials where we ignore nonflyable destructibles

        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        // These are Flyable counterparts of corner tiles 20 to 23, in the same slot order. This
        // first one, tile 24, is on the Floor level, while tiles 25 to 27 are on the Wall level.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable | GridFlags.Passable,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(24);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable | GridFlags.Passable,
                GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All);
        pattern.AddTile(25);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All);
        pattern.AddTile(26);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(27);
        tilePatterns.Add(pattern);

        // More specials for flyable
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // These are Flyable counterparts of diagonal corners 30 to 33, slot for slot, giving tiles
        // 34 to 37.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
                GridFlags.Flyable | GridFlags.Passable, GridFlags.Flyable, GridFlags.All);
        pattern.AddTile(34);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.Flyable | GridFlags.Passable, GridFlags.Flyable, GridFlags.All,
            GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(35);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable | GridFlags.Passable,
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(36);
        tilePatterns.Add(pattern);

        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.Flyable,
                GridFlags.All, GridFlags.Flyable, GridFlags.Flyable | GridFlags.Passable);
        pattern.AddTile(37);
        tilePatterns.Add(pattern);

        // Dummy pattern for hint coverings
        pattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
        // The only pattern on the Effects level. Its centre is Passable, its top middle slot is
        // Destructible, and it uses tile 47.
        pattern.SetFlagPattern(
                        GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.Passable, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(47);
        tilePatterns.Add(pattern);

        // Small Pillar

        pattern = new TilePattern(this, SpriteLevel.Floor, 26, 66);
        // Optional patterns go to optionalTilePatterns instead of tilePatterns and pass number
        // pairs in place of -1, -1. This one and the next two need a Passable | Destructible
        // centre on the Floor level.
        pattern.SetFlagPattern(
                        GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(41);
        pattern.AddTile(42);
        // SetEffectFlag is set on all four optional patterns and on none of the patterns in
        // tilePatterns.
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        // Tiny pillar

        pattern = new TilePattern(this, SpriteLevel.Floor, 36, 59);
        // Same flags as the small pillar; only the number pair and tiles 51 and 52 differ.
        pattern.SetFlagPattern(
                        GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(51);
        pattern.AddTile(52);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        // Floor Crack

        pattern = new TilePattern(this, SpriteLevel.Floor, 45, 88);
        // Same flags again as the two pillar patterns, with five tiles offered, the most of any
        // pattern here.
        pattern.SetFlagPattern(
                        GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(54);
        pattern.AddTile(64);
        pattern.AddTile(55);
        pattern.AddTile(65);
        pattern.AddTile(66);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        // Crumble

        pattern = new TilePattern(this, SpriteLevel.Wall, 45, 60);
        // The only optional pattern on the Wall level. Its centre is plain Destructible, like the
        // single wall pattern.
        pattern.SetFlagPattern(
                        GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
                GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(61);
        pattern.AddTile(62);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);


        // These map each named graphic to a tile index without any flag pattern.
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 40);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 50);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 60);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 70);
        // Each set of four variants uses a pair of adjacent indices and the pair ten below it. For
        // example, StairsUp uses TL 28, TR 29, BL 18 and BR 19, and the down stairs and signpost
        // follow the same scheme.
        customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 28);
        customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 29);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 18);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 19);
        customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 48);
        customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 49);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 38);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 39);
        customTileGraphics.Add(CustomTileGraphic.SignPostTL, 68);
        customTileGraphics.Add(CustomTileGraphic.SignPostTR, 69);
        customTileGraphics.Add(CustomTileGraphic.SignPostBL, 58);
        customTileGraphics.Add(CustomTileGraphic.SignPostBR, 59);
    }
}
