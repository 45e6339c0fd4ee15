/*
 * Builds the desert tileset by creating TilePattern objects over one texture and registering them
 * in order. Each pattern gets a sprite level, a nine-argument flag pattern from SetFlagPattern and
 * one or more tile indices from AddTile. Most patterns go into tilePatterns, and the one animated
 * effect pattern goes into optionalTilePatterns. In each flag pattern the fifth argument names the
 * pattern's own kind (Passable, Destructible, Flyable, SouthWest and so on). The other eight
 * arguments stay GridFlags.All unless a variant narrows some of them. The constructor ends by
 * mapping CustomTileGraphic keys, such as stairs and sign posts, to fixed tile indices.
 */
using UnityEngine;

public class DesertTileset : Tileset
{
	public DesertTileset()
		: base("textures/Tilesets/desertTileset", 15, 7)
	{
		// Base floor: the fifth argument is Passable and all eight others are All. Its four tiles
		// are added in descending order, 3 down to 0, so slot 0 holds tile 3.
		TilePattern tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(3);	// 0
		tilePattern.AddTile(2);	// 1
		tilePattern.AddTile(1);	// 2
		tilePattern.AddTile(0);	// 3
		tilePatterns.Add(tilePattern);
		
		// Plain wall counterpart of the floor above, with Destructible in the fifth position on
		// the Wall sprite level. Tile 7 sits in slot 0 and tiles 4 to 6 follow it.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(7);	// 0
		tilePattern.AddTile(4);	// 1
		tilePattern.AddTile(5);	// 2
		tilePattern.AddTile(6);	// 3
		tilePatterns.Add(tilePattern);
		
		// Flyable floor with no further requirement; its tiles run in ascending order, 19 to 22.
		// The later Flyable patterns match this one in the fifth position and narrow other
		// positions.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(19);	// 0
		tilePattern.AddTile(20);	// 1
		tilePattern.AddTile(21);	// 2
		tilePattern.AddTile(22);	// 3
		tilePatterns.Add(tilePattern);

		// These four Destructible walls each differ from the plain wall in exactly one position
		// set to NorthEast: the eighth here, then the second, fourth and sixth in the next three
		// patterns. Each offers two tiles, and in all four the second tile is the first plus 15
		// (15/30, 16/31, 17/32, 18/33).
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.NorthEast, GridFlags.All);
		tilePattern.AddTile(15);	// 0
		tilePattern.AddTile(30);	// 1
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(16);	// 0
		tilePattern.AddTile(31);	// 1
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NorthEast, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(17);	// 0
		tilePattern.AddTile(32);	// 1
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(18);	// 0
		tilePattern.AddTile(33);	// 1
		tilePatterns.Add(tilePattern);

		// These four walls set NorthEast in two positions at once: second and sixth here, then
		// sixth and eighth, fourth and eighth, and second and fourth. They give tiles 45 to 48,
		// one tile each.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(45);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.NorthEast, GridFlags.All, GridFlags.NorthEast, GridFlags.All);
		tilePattern.AddTile(46);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NorthEast, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.NorthEast, GridFlags.All);
		tilePattern.AddTile(47);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NorthEast, GridFlags.All, GridFlags.NorthEast, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(48);	// 0
		tilePatterns.Add(tilePattern);

		// Four corner walls follow. Each sets one corner position to NorthEast and two given
		// positions to Destructible: seventh with fourth and eighth (tile 60), first with second
		// and fourth (61), third with second and sixth (62), and ninth with sixth and eighth (63).
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.NorthEast, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(60);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.NorthEast, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(61);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.NorthEast, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(62);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.NorthEast);
		tilePattern.AddTile(63);	// 0
		tilePatterns.Add(tilePattern);

		// These Flyable floors mirror the single-NorthEast walls but use SouthEast: the eighth
		// position here, then the second, fourth and sixth. They give tiles 34 to 37.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(34);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(35);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(36);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(37);	// 0
		tilePatterns.Add(tilePattern);

		// SouthEast in two positions, with the same pairings and order as the double-NorthEast
		// walls: 2+6, 6+8, 4+8, 2+4. They give tiles 49 to 52.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(49);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(50);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(51);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(52);	// 0
		tilePatterns.Add(tilePattern);

		// Flyable corners set one corner position to SouthEast and two others to Flyable: third
		// with second and sixth (64), ninth with sixth and eighth (65), seventh with fourth and
		// eighth (66), and first with second and fourth (67). The corner order differs from the
		// wall corners, so tile number and corner do not line up the same way in the two groups.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(64);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast);
		tilePattern.AddTile(65);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(66);	// 0
		tilePatterns.Add(tilePattern);


		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(67);	// 0
		tilePatterns.Add(tilePattern);

		// This Effects-level pattern goes into tilePatterns, with NorthEast in the fifth position
		// and Destructible in the second; single tile 82.
		tilePattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(82);	// 0
		tilePatterns.Add(tilePattern);

		// From here up to the combined-flag pattern, every floor has SouthWest in the fifth
		// position and mixes SouthEast and Flyable in the other positions. These first four set
		// three of the second, fourth, sixth and eighth positions to SouthEast and one to Flyable:
		// Flyable sixth gives 38, fourth gives 40, second gives 24 and eighth gives 54.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(38);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(40);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(24);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(54);	// 0
		tilePatterns.Add(tilePattern);

		// Corner cases set two positions to SouthEast and one corner to Flyable: second and sixth
		// with third (23), second and fourth with first (25), sixth and eighth with ninth (53),
		// and fourth and eighth with seventh (55).
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable, GridFlags.All, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(23);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(25);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.SouthEast, GridFlags.Flyable);
		tilePattern.AddTile(53);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.All, GridFlags.Flyable, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(55);	// 0
		tilePatterns.Add(tilePattern);

		// Opposite pairs: second and eighth SouthEast with fourth and sixth Flyable gives 56, and
		// the reverse assignment gives 41.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.SouthEast, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(56);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.SouthWest, GridFlags.SouthEast, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(41);	// 0
		tilePatterns.Add(tilePattern);

		// All four of the second, fourth, sixth and eighth positions Flyable gives tile 39. The
		// next four patterns require Flyable on only two of them and leave the rest at All: 2+6
		// gives 69, 2+4 gives 68, 6+8 gives 70, and 4+8 gives 71.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(39);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(69);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(68);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(70);	// 0
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		tilePattern.AddTile(71);	// 0
		tilePatterns.Add(tilePattern);

		// Three Flyable positions with SouthEast in the eighth give tile 26, the reverse of the
		// three-SouthEast group above.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.SouthWest, GridFlags.Flyable, GridFlags.All, GridFlags.SouthEast, GridFlags.All);
		tilePattern.AddTile(26);	// 0
		tilePatterns.Add(tilePattern);

		// The fifth argument joins NorthWest and NorthEast with a bitwise OR, so this pattern
		// carries both bits in one GridFlags value. Its three tiles are added in descending order,
		// 81 to 79.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NorthWest | GridFlags.NorthEast, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(81);	// 0
		tilePattern.AddTile(80);	// 1
		tilePattern.AddTile(79);	// 2
		tilePatterns.Add(tilePattern);

		// This is the only pattern built with 115 and 136 instead of -1 and -1, the only one that
		// sets SetEffectFlag, and the only one added to optionalTilePatterns. Its seven slots hold
		// tile 75 followed by the run 76, 77, 78 twice, so slots 1 to 3 and 4 to 6 repeat the same
		// sequence.
		tilePattern = new TilePattern(this, SpriteLevel.Effects, 115, 136);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NorthWest, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(75);	// 0
		tilePattern.AddTile(76);	// 1
		tilePattern.AddTile(77);	// 2
		tilePattern.AddTile(78);	// 3
		tilePattern.AddTile(76);	// 4
		tilePattern.AddTile(77);	// 5
		tilePattern.AddTile(78);	// 6
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);


		// Fixed graphics are registered by CustomTileGraphic key with no flag pattern. Single-tile
		// stairs, sign post and altar plinth come first, then four-piece sets keyed TL, TR, BL and
		// BR. In each set the TL and TR indices are 15 greater than the BL and BR ones, e.g. 27/28
		// over 12/13.
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 9);
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 8);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 10);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 11);

		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 27);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 28);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 12);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 13);

		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 57);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 58);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 42);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 43);

		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 87);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 88);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 72);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 73);

		
	}
}
