/*
 * Builds the ice cave tileset by passing the texture path and two numbers to the Tileset base
 * constructor and then filling three inherited collections: tilePatterns with floor, wall and
 * effect patterns, optionalTilePatterns with stairs and blocked-path patterns, and
 * customTileGraphics with tile indices for stairs, signposts and the altar plinth. Every pattern
 * goes through the same steps: construct a TilePattern for one SpriteLevel, give it nine GridFlags
 * through SetFlagPattern, attach one or more tile indices with AddTile, then append it to a list.
 * The nine flags are written as three rows of three, with the fifth argument in the middle. Most
 * positions are All, and only a few positions differ from one pattern to the next.
 */
using UnityEngine;

/// <summary>
/// Defines the ice cave tileset.
/// </summary>
public class IceCaveTileset : Tileset
{
	/// <summary>
	/// None of the three collections is created in this constructor, so the base constructor must
	/// already have set them up before the first Add below.
	/// </summary>
	public IceCaveTileset() : base("textures/Tilesets/iceCaveTileset", 10, 8)
	{
		#region DefiningTiles

		//floor
		TilePattern tP = new TilePattern(this, SpriteLevel.Floor);
		// Base floor: only the middle flag differs from All, combining Flyable and Unoccupied with
		// bitwise OR. Tiles 0 to 3 are all attached to this one pattern.
		tP.SetFlagPattern(
			GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Flyable|GridFlags.Unoccupied, 
			GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(0);
		tP.AddTile(1);
		tP.AddTile(2);
		tP.AddTile(3);
		
		// The same local tP is reused for every pattern, so each one must be added to its list
		// before tP is reassigned, or that pattern is lost.
		tilePatterns.Add(tP);

		//WALLS AND STUFF

		//top wall
		tP = new TilePattern(this, SpriteLevel.Wall);
		// Top wall is the plain wall case: the middle is Destructible and every other position is
		// All. The wall variants that follow keep this middle and narrow one or two neighbours to
		// Unblockable.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,       GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(4);
		tP.AddTile(5);
		tilePatterns.Add(tP);


		//single T
		tP = new TilePattern(this, SpriteLevel.Wall);
		// Single T narrows the bottom-middle position to Unblockable. The variants below use other
		// positions: single R uses top-middle, single L uses middle-left, and single B uses
		// middle-right. Each has one tile.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.Unblockable,     GridFlags.All
		);

		tP.AddTile(10);
		tilePatterns.Add(tP);

		//single R
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable,      GridFlags.All, 
			GridFlags.All,       GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(11);
		tilePatterns.Add(tP);

		//single L
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Unblockable,      GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(12);
		tilePatterns.Add(tP);

		//single B
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.Unblockable, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(13);
		tilePatterns.Add(tP);

		//TB
		tP = new TilePattern(this, SpriteLevel.Wall);
		// TB, TR, BR and TL each narrow two positions to Unblockable: TB uses top-middle and
		// middle-right, TR middle-right and bottom-middle, BR middle-left and bottom-middle, and
		// TL top-middle and middle-left.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable,      GridFlags.All, 
			GridFlags.All,       GridFlags.Destructible, GridFlags.Unblockable, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(20);
		tilePatterns.Add(tP);

		//TR
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.Unblockable, 
			GridFlags.All,       GridFlags.Unblockable,     GridFlags.All
		);

		tP.AddTile(21);
		tilePatterns.Add(tP);

		//BR
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Unblockable,      GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.Unblockable,     GridFlags.All
		);

		tP.AddTile(22);
		tilePatterns.Add(tP);

		//TL
		tP = new TilePattern(this, SpriteLevel.Wall);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable,      GridFlags.All, 
			GridFlags.Unblockable,      GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(23);
		tilePatterns.Add(tP);

		//BL
		tP = new TilePattern(this, SpriteLevel.Wall);
		// BL, BRL, BRT and TBL have a different shape: three Destructible positions forming an L
		// through the middle, plus one Unblockable diagonal corner. Here the L runs through
		// middle-left and bottom-middle, and the corner is bottom-left.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Destructible,      GridFlags.Destructible, GridFlags.All, 
			GridFlags.Unblockable,      GridFlags.Destructible,     GridFlags.All
		);

		tP.AddTile(30);
		tilePatterns.Add(tP);

		//BRL
		tP = new TilePattern(this, SpriteLevel.Wall);
		// BRL: the L runs through top-middle and middle-left, with the top-left corner
		// Unblockable.
		tP.SetFlagPattern(
			GridFlags.Unblockable,       GridFlags.Destructible,      GridFlags.All, 
			GridFlags.Destructible,      GridFlags.Destructible, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(31);
		tilePatterns.Add(tP);

		//BRT
		tP = new TilePattern(this, SpriteLevel.Wall);
		// BRT: the L runs through top-middle and middle-right, with the top-right corner
		// Unblockable.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Destructible,      GridFlags.Unblockable, 
			GridFlags.All,      GridFlags.Destructible, GridFlags.Destructible, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);

		tP.AddTile(32);
		tilePatterns.Add(tP);

		//TBL
		tP = new TilePattern(this, SpriteLevel.Wall);
		// TBL: the L runs through middle-right and bottom-middle, with the bottom-right corner
		// Unblockable.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Destructible, GridFlags.Destructible, 
			GridFlags.All,       GridFlags.Destructible,     GridFlags.Unblockable
		);

		tP.AddTile(33);
		tilePatterns.Add(tP);

		//floors
		tP = new TilePattern(this, SpriteLevel.Floor);
		// Plain Flyable floor with tiles 7 and 6. The floor patterns after it keep the Flyable
		// middle and mark one or two edge neighbours as Unblockable|Flyable.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(7);
		tP.AddTile(6);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		// Bottom-middle neighbour is Unblockable|Flyable (tile 14). The next three use middle-left
		// (tile 16), middle-right (tile 17) and top-middle (tiles 56 and 15).
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,     GridFlags.All
		);
		tP.AddTile(14);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(16);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.Unblockable|GridFlags.Flyable, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(17);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(56);
		tP.AddTile(15);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		// Pairs of edge neighbours: top-middle with middle-right gives tile 24, middle-right with
		// bottom-middle gives 25, middle-left with bottom-middle gives 26, and top-middle with
		// middle-left gives 27.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.Unblockable|GridFlags.Flyable, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(24);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.Unblockable|GridFlags.Flyable, 
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,     GridFlags.All
		);
		tP.AddTile(25);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,     GridFlags.All
		);
		tP.AddTile(26);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.All, 
			GridFlags.Unblockable|GridFlags.Flyable,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(27);
		tilePatterns.Add(tP);



		tP = new TilePattern(this, SpriteLevel.Floor);
		// The middle combines Unblockable, Unoccupied and MoveOnly, and tiles 45, 46 and 55 share
		// this pattern.
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Unblockable|GridFlags.Unoccupied|GridFlags.MoveOnly, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(45);
		tP.AddTile(46);
		tP.AddTile(55);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		// Corner floors: one corner is Unblockable|Flyable, and the two edges beside it and the
		// middle are Flyable. This one uses the bottom-left corner (tile 34); the next three use
		// top-left (35), top-right (36) and bottom-right (37).
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.Flyable,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.Unblockable|GridFlags.Flyable,       GridFlags.Flyable,     GridFlags.All
		);
		tP.AddTile(34);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.Unblockable|GridFlags.Flyable,       GridFlags.Flyable,      GridFlags.All, 
			GridFlags.Flyable,      GridFlags.Flyable, GridFlags.All, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(35);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.Flyable,      GridFlags.Unblockable|GridFlags.Flyable, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.Flyable, 
			GridFlags.All,       GridFlags.All,     GridFlags.All
		);
		tP.AddTile(36);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Floor);
		tP.SetFlagPattern(
			GridFlags.All,       GridFlags.All,      GridFlags.All, 
			GridFlags.All,      GridFlags.Flyable, GridFlags.Flyable, 
			GridFlags.All,       GridFlags.Flyable,     GridFlags.Unblockable|GridFlags.Flyable
		);
		tP.AddTile(37);
		tilePatterns.Add(tP);

		//effects
		//blocks
		tP = new TilePattern(this, SpriteLevel.Effects);
		// Effects-level blocks: the whole top row is Destructible and the middle is
		// Destructible|Flyable. The four patterns differ only in which top corners also carry
		// Flyable: neither (tile 47), both (57), right only (66) or left only (67).
		tP.SetFlagPattern(
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible, 
			GridFlags.All, GridFlags.Destructible|GridFlags.Flyable, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(47);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Effects);
		tP.SetFlagPattern(
			GridFlags.Destructible|GridFlags.Flyable, GridFlags.Destructible, GridFlags.Destructible|GridFlags.Flyable, 
			GridFlags.All, GridFlags.Destructible|GridFlags.Flyable, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(57);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Effects);
		tP.SetFlagPattern(
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible|GridFlags.Flyable, 
			GridFlags.All, GridFlags.Destructible|GridFlags.Flyable, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(66);
		tilePatterns.Add(tP);

		tP = new TilePattern(this, SpriteLevel.Effects);
		tP.SetFlagPattern(
			GridFlags.Destructible|GridFlags.Flyable, GridFlags.Destructible, GridFlags.Destructible, 
			GridFlags.All, GridFlags.Destructible|GridFlags.Flyable, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(67);
		tilePatterns.Add(tP);


		//optional pattern with a stairs down
		tP = new TilePattern(this, SpriteLevel.Wall, 30, 40);
		// Stairs-down pattern on the Wall level, with the same flags as the top wall. It goes to
		// optionalTilePatterns instead of tilePatterns, and its two extra constructor numbers are
		// passed straight to TilePattern.
		tP.SetFlagPattern(
			GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);

		// Tiles 51 and 52 are each added twice, so this pattern holds six entries for four
		// distinct tiles.
		tP.AddTile(41);
		tP.AddTile(42);
		tP.AddTile(51);
		tP.AddTile(52);
		tP.AddTile(51);
		tP.AddTile(52);

		// SetEffectFlag is set on all three optional patterns and on none of the regular ones.
		tP.SetEffectFlag = true;
		optionalTilePatterns.Add(tP);

		//optional pattern with a stairs up
		tP = new TilePattern(this, SpriteLevel.Floor, 40, 111);
		// Stairs-up pattern on the Floor level, with the same middle flags as the base floor,
		// Flyable|Unoccupied.
		tP.SetFlagPattern(
			GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Flyable|GridFlags.Unoccupied, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);

		tP.AddTile(43);
		tP.AddTile(44);
		tP.AddTile(53);
		tP.AddTile(54);

		tP.SetEffectFlag = true;
		optionalTilePatterns.Add(tP);

		//blocked path pattern
		tP = new TilePattern(this, SpriteLevel.Wall, 1, 2);
		// Blocked-path pattern uses the plain wall flags, the same as the top wall, with tiles 62
		// and 64.
		tP.SetFlagPattern(
			GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.All, 
			GridFlags.All, GridFlags.All, GridFlags.All
		);
		tP.AddTile(62);
		tP.AddTile(64);

		tP.SetEffectFlag = true;
		optionalTilePatterns.Add(tP);

		// customTileGraphics maps each CustomTileGraphic key to one tile index, and each key is
		// added only once in this constructor.
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 40);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 50);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 60);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 70);

		// Stairs up, stairs down and the signpost each also get four corner keys, TL, TR, BL and
		// BR, each with its own index.
		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 18);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 19);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 8);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 9);

		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 38);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 39);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 28);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 29);

		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 58);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 59);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 48);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 49);


		#endregion
	}
}
