/*
 * Registers the cave tileset's sprite rules. The base constructor gets the texture path and two
 * numbers. Each block then builds a TilePattern with a sprite layer, a nine-slot flag pattern and
 * one or more tile indices, and adds it to tilePatterns or optionalTilePatterns. SetFlagPattern's
 * nine arguments read as three rows of three: the fifth is the cell itself and the rest are its
 * neighbours. The single pattern variable is reassigned for each block, so every pattern must be
 * added to its list before the next new. The constructor ends by mapping CustomTileGraphic values
 * to fixed tile indices.
 */
using UnityEngine;

/// <summary>
/// Picks tiles from each cell's flags and its eight neighbours. When several patterns match, the
/// one with the most constrained slots wins, and the order they are added in breaks ties.
/// </summary>
public class CaveTileset : Tileset
{

    public CaveTileset()
        : base( "textures/Tilesets/normalCaveTileset", 10, 8 )
    {
        //--- SPRITE_NONE
        TilePattern pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Only the centre slot is set, to Passable; all eight neighbour slots stay at All. The
        // pattern has four tile entries, 0 to 3.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 0 );
        pattern.AddTile( 1 );
        pattern.AddTile( 2 );
        pattern.AddTile( 3 );
        tilePatterns.Add( pattern );

        //--- SPRITE_CRACK
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // The twelve SURROUNDED patterns and the opening pattern below share this Wall layer and
        // Destructible centre. They differ from it only in the neighbour slots they set.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 4 );
        pattern.AddTile( 5 );
        tilePatterns.Add( pattern );

        //--- SPRITE_FLYABLE
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Floor rule for a Flyable centre, with every neighbour at All and two tile entries.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Flyable, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 6 );
        pattern.AddTile( 7 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Sets only the eighth slot, bottom middle, to All | Passable | Exit. Across the group, +0
        // to +3 each set one side slot, and +4 to +7 set two side slots that meet at a corner. +8
        // to +11 require two side slots to be Destructible and set the corner between them.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All
        );
        pattern.AddTile( 10 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 1
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Second slot only.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 11 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 2
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Fourth slot only.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 12 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 3
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Sixth slot only.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Exit,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 13 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 4
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Second and sixth slots.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Exit,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 20 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 5
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Sixth and eighth slots.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Exit,
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All
        );
        pattern.AddTile( 21 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 6
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Fourth and eighth slots.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All
        );
        pattern.AddTile( 22 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 7
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Second and fourth slots.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.All,
            GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 23 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 8
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Fourth and eighth slots must be Destructible, and the seventh, the corner between them,
        // takes All | Passable | Exit. Tiles 30 to 33 belong to the four corner cases +8 to +11.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.Destructible, GridFlags.All
        );
        pattern.AddTile( 30 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 9
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Second and fourth slots Destructible, with corner slot one.
        pattern.SetFlagPattern(
            GridFlags.All | GridFlags.Passable | GridFlags.Exit, GridFlags.Destructible, GridFlags.All,
            GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 31 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 10
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Second and sixth slots Destructible, with corner slot three.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Exit,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 32 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED + 11
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Sixth and eighth slots Destructible, with corner slot nine.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
            GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Exit
        );
        pattern.AddTile( 33 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SURROUNDED all
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // A Floor rule with an All | Exit centre, whose eighth slot is Flyable | Passable |
        // Destructible, the same slot +0 sets. The eight Floor patterns from here through TOP_R
        // set the same slots as +0 to +7, in the same order. Each one's first tile is the matching
        // wall tile plus 4: 10 to 14, 11 to 15, 20 to 24, and so on.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All
        );
        // Tile 14 is added twice, so it holds two of the pattern's three entries; the third, 64,
        // is 50 above it. The next seven patterns repeat this two-plus-one shape.
        pattern.AddTile( 14 );
        pattern.AddTile( 14 );
        pattern.AddTile( 64 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SINGLE_CRACK_FLY_LEFT
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Second slot only, as in +1.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 15 );
        pattern.AddTile( 15 );
        pattern.AddTile( 65 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SINGLE_CRACK_FLY_RIGHT
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Fourth slot only, as in +2.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 16 );
        pattern.AddTile( 16 );
        pattern.AddTile( 66 );
        tilePatterns.Add( pattern );

        //--- SPRITE_SINGLE_CRACK_FLY_FULL
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Sixth slot only, as in +3.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 17 );
        pattern.AddTile( 17 );
        pattern.AddTile( 67 );
        tilePatterns.Add( pattern );

        //--- SPRITE_DOUBLE_CRACK_FLY_TOP
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Second and sixth slots, as in +4.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 24 );
        pattern.AddTile( 24 );
        pattern.AddTile( 74 );
        tilePatterns.Add( pattern );

        //--- SPRITE_DOUBLE_CRACK_FLY_TOP_BOTTOM
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Sixth and eighth slots, as in +5.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible,
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All
        );
        pattern.AddTile( 25 );
        pattern.AddTile( 25 );
        pattern.AddTile( 75 );
        tilePatterns.Add( pattern );

        //--- SPRITE_DOUBLE_CRACK_FLY_BOTTOM
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Fourth and eighth slots, as in +6.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All
        );
        pattern.AddTile( 26 );
        pattern.AddTile( 26 );
        pattern.AddTile( 76 );
        tilePatterns.Add( pattern );

        //--- SPRITE_DOUBLE_CRACK_FLY_TOP_R
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Second and fourth slots, as in +7.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 27 );
        pattern.AddTile( 27 );
        pattern.AddTile( 77 );
        tilePatterns.Add( pattern );

        //--- SPRITE_TRIPPLE_CRACK_FLY_RIGHT
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // The four TRIPPLE patterns follow +8 to +11, with tiles 34 to 37, again 4 above 30 to 33.
        // One corner slot is Flyable | Passable | Destructible, and the two side slots next to it
        // are All | Exit. This one uses corner seven with slots four and eight.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All | GridFlags.Exit, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All | GridFlags.Exit, GridFlags.All
        );
        pattern.AddTile( 34 );
        tilePatterns.Add( pattern );

        //--- SPRITE_TRIPPLE_CRACK_FLY_LEFT
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Corner slot one with slots two and four, as in +9.
        pattern.SetFlagPattern(
            GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All | GridFlags.Exit, GridFlags.All | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 35 );
        tilePatterns.Add( pattern );

        //--- SPRITE_TRIPPLE_CRACK_FLY_BOTTOM
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Corner slot three with slots two and six, as in +10.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.All | GridFlags.Exit,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 36 );
        tilePatterns.Add( pattern );

        //--- SPRITE_TRIPPLE_CRACK_FLY_TOP
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Corner slot nine with slots six and eight, as in +11.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.All | GridFlags.Exit,
            GridFlags.All, GridFlags.All | GridFlags.Exit, GridFlags.Flyable | GridFlags.Passable | GridFlags.Destructible
        );
        pattern.AddTile( 37 );
        tilePatterns.Add( pattern );

        //--- SMALL MOUTH
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Every neighbour slot is Destructible | Passable, around an Exit | Teeth centre; tile 62
        // is its only entry.
        pattern.SetFlagPattern(
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible | GridFlags.Passable,
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Exit | GridFlags.Teeth, GridFlags.Destructible | GridFlags.Passable,
            GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible | GridFlags.Passable, GridFlags.Destructible | GridFlags.Passable
        );
        pattern.AddTile( 62 );
        tilePatterns.Add( pattern );

        //--- SPRITE TEETH
        pattern = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
        // Passable | Exit | Teeth centre, with every neighbour at All and four tile entries.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Exit | GridFlags.Teeth, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 55 );
        pattern.AddTile( 56 );
        pattern.AddTile( 45 );
        pattern.AddTile( 46 );
        tilePatterns.Add( pattern );

        //--- SPRITE_EFFECT
        pattern = new TilePattern( this, SpriteLevel.Effects, -1, -1 );
        // This is the only pattern on the Effects layer. It has a Passable | Exit centre and a
        // Destructible second slot.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Exit, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 61 );
        tilePatterns.Add( pattern );

        //--- opening
        pattern = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
        // Wall rule with a Destructible centre, where each of the eight neighbour slots adds
        // Passable, Collapsing and Exit to All. It is the only pattern here that uses Collapsing.
        pattern.SetFlagPattern(
            GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit, GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit, GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit,
            GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit, GridFlags.Destructible, GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit,
            GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit, GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit, GridFlags.All | GridFlags.Passable | GridFlags.Collapsing | GridFlags.Exit
        );
        pattern.AddTile( 63 );
        tilePatterns.Add( pattern );


        //--- optional tile patterns
        //--- Single cracks
        pattern = new TilePattern( this, SpriteLevel.Floor, 33, 33 );
        // Optional patterns go to optionalTilePatterns instead of tilePatterns. They take two
        // numbers in place of -1, -1 and set SetEffectFlag. The first two both use an Exit | Teeth
        // centre and differ only in those numbers and their tiles.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exit | GridFlags.Teeth, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 53 );
        pattern.AddTile( 54 );
        pattern.AddTile( 43 );
        pattern.AddTile( 44 );
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add( pattern );

        // Same centre as the pattern above, with its own number pair and tiles 57 and 47.
        pattern = new TilePattern( this, SpriteLevel.Floor, 142, 177 );
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Exit | GridFlags.Teeth, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 57 );
        pattern.AddTile( 47 );
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add( pattern );

        pattern = new TilePattern( this, SpriteLevel.Floor, 30, 30 );
        // Uses a Passable | Teeth centre in place of Exit | Teeth.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Passable | GridFlags.Teeth, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 51 );
        pattern.AddTile( 52 );
        pattern.AddTile( 42 );
        pattern.AddTile( 41 );
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add( pattern );

        //--- Statue or Machine
        pattern = new TilePattern( this, SpriteLevel.Wall, 50, 65 );
        // Has the same Wall layer, Destructible centre and free neighbours as SPRITE_CRACK, but it
        // sits in the optional list with tiles 71 to 73.
        pattern.SetFlagPattern(
            GridFlags.All, GridFlags.All, GridFlags.All,
            GridFlags.All, GridFlags.Destructible, GridFlags.All,
            GridFlags.All, GridFlags.All, GridFlags.All
        );
        pattern.AddTile( 71 );
        pattern.AddTile( 72 );
        pattern.AddTile( 73 );
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add( pattern );


        //--- CustomTiles
        customTileGraphics.Add( CustomTileGraphic.AltarPlinth, 70 );
        customTileGraphics.Add( CustomTileGraphic.SignPost, 60 );
        customTileGraphics.Add( CustomTileGraphic.StairsDown, 50 );
        customTileGraphics.Add( CustomTileGraphic.StairsUp, 40 );
        customTileGraphics.Add( CustomTileGraphic.StairsUpTL, 18 );
        customTileGraphics.Add( CustomTileGraphic.StairsUpTR, 19 );
        customTileGraphics.Add( CustomTileGraphic.StairsUpBL, 8 );
        customTileGraphics.Add( CustomTileGraphic.StairsUpBR, 9 );
        customTileGraphics.Add( CustomTileGraphic.StairsDownTL, 38 );
        customTileGraphics.Add( CustomTileGraphic.StairsDownTR, 39 );
        customTileGraphics.Add( CustomTileGraphic.StairsDownBL, 28 );
        customTileGraphics.Add( CustomTileGraphic.StairsDownBR, 29 );
        customTileGraphics.Add( CustomTileGraphic.SignPostTL, 58 );
        customTileGraphics.Add( CustomTileGraphic.SignPostTR, 59 );
        customTileGraphics.Add( CustomTileGraphic.SignPostBL, 48 );
        customTileGraphics.Add( CustomTileGraphic.SignPostBR, 49 );
    }
}
