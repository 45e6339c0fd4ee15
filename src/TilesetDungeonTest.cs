/*
 * Builds a tileset on one tile sheet by registering flag patterns. Each pattern pairs nine
 * GridFlags with the sheet tile indices it may draw, and is stored in the base class's
 * tilePatterns or optionalTilePatterns. Floor patterns put Passable in the fifth slot and wall
 * patterns put Destructible there. The other eight slots are All, except where a variant asks for
 * a slot to be Passable | Flyable or Destructible. All of this runs in the constructor, so the
 * patterns exist as soon as the object is built.
 */
using UnityEngine;

public class TilesetDungeonTest : Tileset
{
	/// <summary>
	/// The texture path and the two 8 values go to the Tileset base unchanged, and every
	/// TilePattern below is given this instance.
	/// </summary>
	public TilesetDungeonTest() : base( "textures/Tilesets/tiletest2", 8, 8 )
	{
		// tilepattern 1)floor corners
		TilePattern floorBase = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
		// Plain floor: the fifth flag is Passable and the remaining eight are All, which makes it
		// the loosest pattern in the file.
		floorBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
								  GridFlags.Passable,
								  GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		// Tiles 0 to 3 all go on this one pattern, with one AddTile call per index.
		floorBase.AddTile( 0 );
		floorBase.AddTile( 1 );
		floorBase.AddTile( 2 );
		floorBase.AddTile( 3 );
		// The local is reused for the next pattern after this Add, so the list keeps this instance
		// and the next one is a fresh TilePattern.
		tilePatterns.Add( floorBase );

		// Floor variant for a floor cell whose second neighbour slot is a wall; it asks more than
		// the plain floor pattern, so it wins over it wherever that wall is there.
		floorBase = new TilePattern( this, SpriteLevel.Floor, -1, -1 );
		floorBase.SetFlagPattern( GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All,
			                      GridFlags.Passable,
			                      GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		// Tile 12 is the only tile for this variant.
		floorBase.AddTile( 12 );
		tilePatterns.Add( floorBase );
		
		// tilepattern 2)walls
		TilePattern wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Plain wall: the fifth flag is Destructible, all eight others are All, and tile 4 is its
		// only tile.
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
								 GridFlags.Destructible,
								 GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 4 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Each wall variant from here keeps Destructible in the fifth slot and requires Passable |
		// Flyable in one or more other slots, with a single tile each; this one uses the eighth
		// slot and tile 8.
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All );
		wallBase.AddTile( 8 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 9 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 10 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 11 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Two open slots at once, the second and sixth, give tile 16. Tiles 17, 18 and 19 below
		// pair the sixth and eighth, the fourth and eighth, and the second and fourth.
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 16 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All );
		wallBase.AddTile( 17 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All );
		wallBase.AddTile( 18 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.All, GridFlags.Passable | GridFlags.Flyable,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 19 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		// Tiles 24 to 27 combine two Destructible slots with one Passable | Flyable slot; here
		// slots four and eight must be Destructible and slot seven open.
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All );
		wallBase.AddTile( 24 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.Passable | GridFlags.Flyable, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible,
		                         GridFlags.Destructible,
		                         GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 25 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All );
		wallBase.AddTile( 26 );
		tilePatterns.Add( wallBase );
		
		wallBase = new TilePattern( this, SpriteLevel.Wall, -1, -1 );
		wallBase.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
		                         GridFlags.Destructible,
		                         GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable | GridFlags.Flyable );
		wallBase.AddTile( 27 );
		tilePatterns.Add( wallBase );
		
		// tilepattern 3)floorVariants
		TilePattern floorVariants = new TilePattern( this, SpriteLevel.Floor, 25, 50 );
		// Same flags as the plain floor, but built with 25 and 50 instead of -1 and -1, and
		// carrying nine tiles: 5-7, 13-15 and 21-23.
		floorVariants.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
		                              GridFlags.Passable,
		                              GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All );
		floorVariants.AddTile( 5 );
		floorVariants.AddTile( 6 );
		floorVariants.AddTile( 7 );
		
		floorVariants.AddTile( 13 );
		floorVariants.AddTile( 14 );
		floorVariants.AddTile( 15 );
		
		floorVariants.AddTile( 21 );
		floorVariants.AddTile( 22 );
		floorVariants.AddTile( 23 );
		// This is the only pattern that sets SetEffectFlag and the only one stored in
		// optionalTilePatterns rather than tilePatterns.
		floorVariants.SetEffectFlag = true;
		optionalTilePatterns.Add( floorVariants );

		// Stairs up, stairs down and the sign post are looked up by key at tiles 32, 33 and 34
		// instead of being matched by flags.
		customTileGraphics.Add( CustomTileGraphic.StairsUp, 32 );
		customTileGraphics.Add( CustomTileGraphic.StairsDown, 33 );
		customTileGraphics.Add( CustomTileGraphic.SignPost, 34 );

		
	}
}
