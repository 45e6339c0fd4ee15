/*
 * Fills a tileset for one forest texture entirely in its constructor. It builds forty-eight
 * TilePattern rules and appends each to the inherited tilePatterns list in source order; each rule
 * is bound to this tileset, a SpriteLevel, nine GridFlags values and one or more tile indices. Six
 * further patterns, marked with SetEffectFlag and built with two extra integers, go into
 * optionalTilePatterns instead. Finally customTileGraphics receives fixed tile indices for stairs,
 * sign posts and an altar plinth. Each pattern is configured before it is added, and the class
 * defines no other members.
 */
using System.Linq;

/// <summary>
/// This is a concrete class designed to create tilesets with both wall and floor patterns.
/// </summary>
public class ForestTileset : Tileset
{
    /// <summary>
    /// The base constructor receives the texture path and two integers before any pattern is built,
    /// and every TilePattern below is given this instance as its owner.
    /// </summary>
    public ForestTileset() : base("textures/Tilesets/forestTileset", 8, 14)
    {

        // MOSTLY FLOOR TILES
        TilePattern newWallPattern1 = new TilePattern(this, SpriteLevel.Floor);
        // Only the fifth of the nine GridFlags differs from All here, set to Passable; the next
        // pattern is identical except that its fifth value is Flyable.
        newWallPattern1.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        // A pattern can hold several tile indices; this one lists four, 0 to 3, against the same
        // flags.
        newWallPattern1.AddTile(0);
        newWallPattern1.AddTile(1);
        newWallPattern1.AddTile(2);
        newWallPattern1.AddTile(3);
        tilePatterns.Add(newWallPattern1);

        TilePattern newWallPattern2 = new TilePattern(this, SpriteLevel.Floor);
        newWallPattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newWallPattern2.AddTile(4);
        newWallPattern2.AddTile(5);
        tilePatterns.Add(newWallPattern2);

        // MOSTLY WALL TILES
        TilePattern newWallPattern3 = new TilePattern(this, SpriteLevel.Wall);
        // The first Wall-level rule has Destructible in the fifth position and All in the other
        // eight, the same flags as pattern 44 further down.
        newWallPattern3.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        // Twelve tile indices fall in four runs of three (12 to 14, 20 to 22, 28 to 30, 36 to 38),
        // each run starting eight after the previous one.
        newWallPattern3.AddTile(12);
        newWallPattern3.AddTile(13);
        newWallPattern3.AddTile(14);
        newWallPattern3.AddTile(20);
        newWallPattern3.AddTile(21);
        newWallPattern3.AddTile(22);
        newWallPattern3.AddTile(28);
        newWallPattern3.AddTile(29);
        newWallPattern3.AddTile(30);
        newWallPattern3.AddTile(36);
        newWallPattern3.AddTile(37);
        newWallPattern3.AddTile(38);
        tilePatterns.Add(newWallPattern3);

        TilePattern newWallPattern4 = new TilePattern(this, SpriteLevel.Wall);
        // Patterns 4 to 7 keep the Destructible fifth value and OR Flyable into All at exactly one
        // of the second, fourth, sixth or eighth positions: eighth here, then second, fourth and
        // sixth. Their tile pairs are eight apart: 8/16, 9/17, 10/18, 11/19.
        newWallPattern4.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.Flyable, GridFlags.All);
        newWallPattern4.AddTile(8);
        newWallPattern4.AddTile(16);
        tilePatterns.Add(newWallPattern4);

        TilePattern newWallPattern5 = new TilePattern(this, SpriteLevel.Wall);
        newWallPattern5.SetFlagPattern(GridFlags.All, GridFlags.All | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newWallPattern5.AddTile(9);
        newWallPattern5.AddTile(17);
        tilePatterns.Add(newWallPattern5);

        TilePattern newWallPattern6 = new TilePattern(this, SpriteLevel.Wall);
        newWallPattern6.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        newWallPattern6.AddTile(10);
        newWallPattern6.AddTile(18);
        tilePatterns.Add(newWallPattern6);

        TilePattern newWallPattern7 = new TilePattern(this, SpriteLevel.Wall);
        newWallPattern7.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
        newWallPattern7.AddTile(11);
        newWallPattern7.AddTile(19);
        tilePatterns.Add(newWallPattern7);

        TilePattern newWallPattern8 = new TilePattern(this, SpriteLevel.Wall);
        // Patterns 8 to 11 set Passable at two of the second, fourth, sixth and eighth positions:
        // second and sixth here, then sixth and eighth, fourth and eighth, and second and fourth.
        // Each has a single tile, 24 to 27.
        newWallPattern8.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
                                       GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
                                       GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern8.AddTile(24);
        tilePatterns.Add(newWallPattern8);

        TilePattern newWallPattern9 = new TilePattern(this, SpriteLevel.Wall);
        newWallPattern9.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable, GridFlags.All, GridFlags.Passable, GridFlags.All);

        newWallPattern9.AddTile(25);
        tilePatterns.Add(newWallPattern9);

        TilePattern newWallPattern10 = new TilePattern(this, SpriteLevel.Wall);
        newWallPattern10.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All);

        newWallPattern10.AddTile(26);
        tilePatterns.Add(newWallPattern10);

        TilePattern newWallPattern11 = new TilePattern(this, SpriteLevel.Wall);
       
        newWallPattern11.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern11.AddTile(27);
        tilePatterns.Add(newWallPattern11);

        TilePattern newWallPattern12 = new TilePattern(this, SpriteLevel.Wall);
       
        // Patterns 12 to 15 set Destructible at two of the second, fourth, sixth and eighth
        // positions and All|Flyable at one of the first, third, seventh or ninth. Pattern 12 uses
        // sixth, eighth and ninth, 13 uses fourth, eighth and seventh, 14 uses second, fourth and
        // first, and 15 uses second, sixth and third.
        newWallPattern12.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Flyable);

        newWallPattern12.AddTile(32);
        tilePatterns.Add(newWallPattern12);

        TilePattern newWallPattern13 = new TilePattern(this, SpriteLevel.Wall);
     
       

        newWallPattern13.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All);

        newWallPattern13.AddTile(33);
        tilePatterns.Add(newWallPattern13);

        TilePattern newWallPattern14 = new TilePattern(this, SpriteLevel.Wall);


        newWallPattern14.SetFlagPattern(GridFlags.All | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern14.AddTile(34);
        tilePatterns.Add(newWallPattern14);

        TilePattern newWallPattern15 = new TilePattern(this, SpriteLevel.Wall);

      
        newWallPattern15.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All | GridFlags.Flyable, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
        

        newWallPattern15.AddTile(35);
        tilePatterns.Add(newWallPattern15);

        // FLOOR TILES - which join up
        TilePattern newWallPattern16 = new TilePattern(this, SpriteLevel.Floor);
        // Patterns 16 to 26 are Floor rules with PitTop fifth. The first four OR PitEdge into All
        // at a single position (eighth here, then second, fourth and sixth) for tiles 40 to 43.
        newWallPattern16.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All);
       
        newWallPattern16.AddTile(40);
        tilePatterns.Add(newWallPattern16);


        TilePattern newWallPattern17 = new TilePattern(this, SpriteLevel.Floor);
        newWallPattern17.SetFlagPattern(GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern17.AddTile(41);
        tilePatterns.Add(newWallPattern17);

        TilePattern newWallPattern18 = new TilePattern(this, SpriteLevel.Floor);
       
        newWallPattern18.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern18.AddTile(42);
        tilePatterns.Add(newWallPattern18);

        TilePattern newWallPattern19 = new TilePattern(this, SpriteLevel.Floor);

        newWallPattern19.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern19.AddTile(43);       
        tilePatterns.Add(newWallPattern19);

        TilePattern newWallPattern20 = new TilePattern(this, SpriteLevel.Floor);

        
        // Patterns 20 to 23 put All|PitEdge at two positions, using the same pairs in the same
        // order as the Passable patterns 8 to 11 (second and sixth, sixth and eighth, fourth and
        // eighth, second and fourth), for tiles 48 to 51.
        newWallPattern20.SetFlagPattern(GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern20.AddTile(48);
        tilePatterns.Add(newWallPattern20);

        TilePattern newWallPattern21 = new TilePattern(this, SpriteLevel.Floor);
   
        
        newWallPattern21.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All);

        newWallPattern21.AddTile(49);
        tilePatterns.Add(newWallPattern21);

        TilePattern newWallPattern22 = new TilePattern(this, SpriteLevel.Floor);

       
        newWallPattern22.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All);

        newWallPattern22.AddTile(50);
        tilePatterns.Add(newWallPattern22);

        TilePattern newWallPattern23 = new TilePattern(this, SpriteLevel.Floor);

    
        newWallPattern23.SetFlagPattern(GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern23.AddTile(51);
        tilePatterns.Add(newWallPattern23);

        TilePattern newWallPattern24 = new TilePattern(this, SpriteLevel.Floor);


        // Patterns 24 to 26 set PitTop at two positions and All|PitEdge at one of the first,
        // third, seventh or ninth. They repeat the position triples of wall patterns 15, 12 and
        // 13: second, sixth and third here, then sixth, eighth and ninth, then fourth, eighth and
        // seventh.
        newWallPattern24.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All | GridFlags.PitEdge, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern24.AddTile(56);
        tilePatterns.Add(newWallPattern24);

        TilePattern newWallPattern25 = new TilePattern(this, SpriteLevel.Floor);

 
        newWallPattern25.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.All | GridFlags.PitEdge);

        newWallPattern25.AddTile(57);
        tilePatterns.Add(newWallPattern25);

        TilePattern newWallPattern26 = new TilePattern(this, SpriteLevel.Floor);


        newWallPattern26.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.All | GridFlags.PitEdge, GridFlags.PitTop, GridFlags.All);

        newWallPattern26.AddTile(58);
        tilePatterns.Add(newWallPattern26);

        TilePattern newWallPattern27 = new TilePattern(this, SpriteLevel.Floor);


        
        // Tile 59 has Flyable rather than PitTop in the fifth position, also requires Flyable at
        // the second and fourth, and ORs PitEdge into All at the first.
        newWallPattern27.SetFlagPattern(GridFlags.All | GridFlags.PitEdge, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern27.AddTile(59);
        tilePatterns.Add(newWallPattern27);

        // FLOOR TILES - which don't join up
        TilePattern newWallPattern28 = new TilePattern(this, SpriteLevel.Floor);

        // Pit is in the fifth position with everything else All, for three tile indices, 64 to 66.
        newWallPattern28.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Pit, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        

        newWallPattern28.AddTile(64);
        newWallPattern28.AddTile(65);
        newWallPattern28.AddTile(66);
        tilePatterns.Add(newWallPattern28);

        // EFFECTS A
        TilePattern newWallPattern29 = new TilePattern(this, SpriteLevel.Effects);

      
        // Patterns 29 to 31 sit at the Effects level with PitTop fifth. Three of the second,
        // fourth, sixth and eighth positions are PitTop and the remaining one is Destructible:
        // sixth here, fourth in 30, second in 31. The case with only the eighth Destructible is
        // pattern 40.
        newWallPattern29.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern29.AddTile(52);
       
        tilePatterns.Add(newWallPattern29);

        TilePattern newWallPattern30 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern30.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern30.AddTile(54);
        tilePatterns.Add(newWallPattern30);

        TilePattern newWallPattern31 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern31.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern31.AddTile(45);
        tilePatterns.Add(newWallPattern31);

        TilePattern newWallPattern32 = new TilePattern(this, SpriteLevel.Effects);

        // Patterns 32 to 35 put Destructible at one of the first, third, seventh or ninth
        // positions and PitTop at two others. Pattern 32 has third with second and sixth, 33 has
        // first with second and fourth, 34 has seventh with fourth and eighth, and 35 has ninth
        // with sixth and eighth.
        newWallPattern32.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern32.AddTile(44);
        tilePatterns.Add(newWallPattern32);

        TilePattern newWallPattern33 = new TilePattern(this, SpriteLevel.Effects);

        newWallPattern33.SetFlagPattern(GridFlags.Destructible, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        newWallPattern33.AddTile(46);
        tilePatterns.Add(newWallPattern33);

        TilePattern newWallPattern34 = new TilePattern(this, SpriteLevel.Effects);

        newWallPattern34.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.PitTop, GridFlags.All);

        newWallPattern34.AddTile(62);
        tilePatterns.Add(newWallPattern34);

        TilePattern newWallPattern35 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern35.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.Destructible);

        newWallPattern35.AddTile(60);
        tilePatterns.Add(newWallPattern35);

        // EFFECTS B
        TilePattern newWallPattern36 = new TilePattern(this, SpriteLevel.Effects);


        // Patterns 36 to 42, except 40, set Destructible at two of the second, fourth, sixth and
        // eighth positions and PitTop at the other two, covering all six pairs. These are second
        // and fourth here, then second and sixth, sixth and eighth, fourth and eighth, fourth and
        // sixth in 41, and second and eighth in 42.
        newWallPattern36.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern36.AddTile(68);
        tilePatterns.Add(newWallPattern36);

        TilePattern newWallPattern37 = new TilePattern(this, SpriteLevel.Effects);

        newWallPattern37.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern37.AddTile(69);
        tilePatterns.Add(newWallPattern37);

        TilePattern newWallPattern38 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern38.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);
        
        newWallPattern38.AddTile(70);
        tilePatterns.Add(newWallPattern38);

        TilePattern newWallPattern39 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern39.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern39.AddTile(71);
        tilePatterns.Add(newWallPattern39);

        TilePattern newWallPattern40 = new TilePattern(this, SpriteLevel.Effects);
     

        // Tile 61 has only one Destructible, in the eighth position, which completes the
        // single-Destructible set begun by patterns 29 to 31.
        newWallPattern40.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern40.AddTile(61);
        tilePatterns.Add(newWallPattern40);

        TilePattern newWallPattern41 = new TilePattern(this, SpriteLevel.Effects);
       

        newWallPattern41.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern41.AddTile(63);
        tilePatterns.Add(newWallPattern41);

        TilePattern newWallPattern42 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern42.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern42.AddTile(55);
        tilePatterns.Add(newWallPattern42);

        TilePattern newWallPattern43 = new TilePattern(this, SpriteLevel.Effects);


        // All four of the second, fourth, sixth and eighth positions are Destructible, and the
        // fifth is PitEdge rather than PitTop, for tile 53.
        newWallPattern43.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.PitEdge, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern43.AddTile(53);
        tilePatterns.Add(newWallPattern43);

        TilePattern newWallPattern44 = new TilePattern(this, SpriteLevel.Wall);

        // Tile 53 is registered a second time, at Wall level, with flags identical to pattern 3,
        // so the same tile index appears in two patterns at two sprite levels.
        newWallPattern44.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);


        newWallPattern44.AddTile(53);
        tilePatterns.Add(newWallPattern44);

        //  EFFECTS C
        TilePattern newWallPattern45 = new TilePattern(this, SpriteLevel.Effects);
      

        // Patterns 45 to 48 combine three Destructible positions among the second, fourth, sixth
        // and eighth with one PitTop and a PitEdge fifth: PitTop is eighth here, sixth in 46 and
        // second in 48. Pattern 47 instead has PitTop at both the fourth and fifth positions.
        newWallPattern45.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.PitEdge, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.All);

        newWallPattern45.AddTile(47);
        tilePatterns.Add(newWallPattern45);

        TilePattern newWallPattern46 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern46.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible,GridFlags.PitEdge, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern46.AddTile(77);
        tilePatterns.Add(newWallPattern46);

        TilePattern newWallPattern47 = new TilePattern(this, SpriteLevel.Effects);


        newWallPattern47.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.PitTop, GridFlags.PitTop, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern47.AddTile(39);
        tilePatterns.Add(newWallPattern47);

        TilePattern newWallPattern48 = new TilePattern(this, SpriteLevel.Effects);
       
        newWallPattern48.SetFlagPattern(GridFlags.All, GridFlags.PitTop, GridFlags.All, GridFlags.Destructible, GridFlags.PitEdge, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);

        newWallPattern48.AddTile(76);
        tilePatterns.Add(newWallPattern48);

        // Optional stuff, just adds some variety and effects
        TilePattern optWallPattern1 = new TilePattern(this, SpriteLevel.Floor, 5, 8);


       
        // Optional patterns use a constructor taking two extra integers, different for each of the
        // six, and require Patch1 in the fifth position.
        optWallPattern1.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch1, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        optWallPattern1.AddTile(74);
        // SetEffectFlag is set on every optional pattern and on none of the required ones, which
        // go to tilePatterns rather than optionalTilePatterns.
        optWallPattern1.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern1);
        
        TilePattern optWallPattern2 = new TilePattern(this, SpriteLevel.Floor, 77, 139);
        
        optWallPattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch1, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        // Three tile indices, 82, 81 and 73, share this pattern's flags, which match those of the
        // first optional pattern.
        optWallPattern2.AddTile(82);
        optWallPattern2.AddTile(81);
        optWallPattern2.AddTile(73);
        optWallPattern2.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern2);

        TilePattern optWallPattern3 = new TilePattern(this, SpriteLevel.Floor, 37, 101);
       
        optWallPattern3.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch1, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        optWallPattern3.AddTile(67);
        optWallPattern3.AddTile(75);
        optWallPattern3.AddTile(83);
        optWallPattern3.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern3);

        TilePattern optWallPattern4 = new TilePattern(this, SpriteLevel.Floor, 23, 39);
      
        // Optional patterns 4 and 6 have identical flags (Patch1 fifth, Patch2 sixth) and differ
        // only in their two integers and their tile, 89 versus 80. Pattern 5 places Patch2 fourth
        // instead.
        optWallPattern4.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch1, GridFlags.Patch2, GridFlags.All, GridFlags.All, GridFlags.All);

        optWallPattern4.AddTile(89);
        optWallPattern4.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern4);
        
        TilePattern optWallPattern5 = new TilePattern(this, SpriteLevel.Floor, 13, 43);
       
        optWallPattern5.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch2, GridFlags.Patch1, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);

        optWallPattern5.AddTile(72);
        optWallPattern5.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern5);

        TilePattern optWallPattern6 = new TilePattern(this, SpriteLevel.Floor, 24, 33);
   
        optWallPattern6.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Patch1, GridFlags.Patch2, GridFlags.All, GridFlags.All, GridFlags.All);

        optWallPattern6.AddTile(80);
        optWallPattern6.SetEffectFlag = true;
        optionalTilePatterns.Add(optWallPattern6);


        // customTileGraphics pairs each CustomTileGraphic value with one tile index; these four
        // single entries are eight apart: 7, 15, 23, 31.
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 15);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 23);
        customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 31);

        // Each of these graphics gets four entries suffixed TL, TR, BL and BR, where TL and TR are
        // eight above BL and BR (104/105 against 96/97). The StairsDown and SignPost sets below
        // repeat that spacing, two and four indices further on.
        customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 104);
        customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 105);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 96);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 97);

        customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 106);
        customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 107);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 98);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 99);

        customTileGraphics.Add(CustomTileGraphic.SignPostTL, 108);
        customTileGraphics.Add(CustomTileGraphic.SignPostTR, 109);
        customTileGraphics.Add(CustomTileGraphic.SignPostBL, 100);
        customTileGraphics.Add(CustomTileGraphic.SignPostBR, 101);

    }
}
