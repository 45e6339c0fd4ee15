/*
 * Configures a tileset entirely in its constructor. It passes a texture path and two sizes to the
 * base, then fills inherited collections with tile rules. Each TilePattern pairs a SpriteLevel
 * with nine GridFlags arguments and one or more tile indices. Regular rules go into tilePatterns,
 * length-bounded rules into optionalTilePatterns, and fixed special graphics are mapped by
 * CustomTileGraphic key to single indices in customTileGraphics. The class adds no other members,
 * so what it contributes is the content and order of these calls.
 */
using UnityEngine;

/// <summary>
/// Holds no fields or methods of its own; all of its data lives in Tileset's inherited collections,
/// which the constructor fills once.
/// </summary>
public class EgyptDeepTileset : Tileset {

	/// <summary>
	/// Every tile index used below lies in 0–63, under 8 × 8 = 64, the product of the two numbers
	/// passed to the base constructor. The step-of-8 spacing in the optional and custom indices
	/// further down matches the first of those numbers.
	/// </summary>
	public EgyptDeepTileset() : base("textures/Tilesets/egyptDeepTileset", 8, 8) {
		// Base floor rule: of the nine flag arguments, only the fifth is narrowed, to Passable,
		// and four tile choices (0–3) are offered. In every pattern in this file the fifth
		// argument is a specific flag. The other eight default to GridFlags.All and are narrowed
		// only to tell neighbouring variants apart.
		TilePattern pattern0 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern0.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern0.AddTile(0);
		pattern0.AddTile(1);
		pattern0.AddTile(2);
		pattern0.AddTile(3);
		// tilePatterns and optionalTilePatterns are inherited and must already exist when this
		// body runs, because it only adds to them.
		tilePatterns.Add (pattern0);
		// Least constrained wall rule: Destructible in the fifth position, every other position
		// left at All, with tiles 4 and 5. Walls 3–10 keep this fifth value and add conditions on
		// one or two other positions.
		TilePattern pattern1 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern1.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern1.AddTile(4);
		pattern1.AddTile(5);
		tilePatterns.Add (pattern1);
		// Floor whose fifth flag is Flyable rather than Passable, with tiles listed as 7 then 6.
		// Floors 16–27 share this fifth value and add neighbour conditions.
		TilePattern pattern2 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern2.AddTile(7);
		pattern2.AddTile(6);
		tilePatterns.Add (pattern2);
		// Walls 3–6 are single-tile rules. Each needs Flyable|Passable at exactly one further
		// position: the eighth, second, fourth and sixth respectively, using tiles 8, 9, 10 and
		// 11.
		TilePattern pattern3 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern3.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern3.AddTile(8);
		tilePatterns.Add (pattern3);
		TilePattern pattern4 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern4.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern4.AddTile(9);
		tilePatterns.Add (pattern4);
		TilePattern pattern5 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern5.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern5.AddTile(10);
		tilePatterns.Add (pattern5);
		TilePattern pattern6 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern6.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern6.AddTile(11);
		tilePatterns.Add (pattern6);
		// Walls 7–10 combine two of those positions: second and sixth (tile 16), sixth and eighth
		// (17), fourth and eighth (18), and second and fourth (19).
		TilePattern pattern7 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern7.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern7.AddTile(16);
		tilePatterns.Add (pattern7);
		TilePattern pattern8 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern8.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern8.AddTile(17);
		tilePatterns.Add (pattern8);
		TilePattern pattern9 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern9.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern9.AddTile(18);
		tilePatterns.Add (pattern9);
		TilePattern pattern10 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern10.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern10.AddTile(19);
		tilePatterns.Add (pattern10);
		// The only rule in this file on SpriteLevel.Effects. It needs Flyable|Passable in the
		// fifth position and Destructible in the second, with tile 37.
		TilePattern pattern11 = new TilePattern(this, SpriteLevel.Effects, -1, -1);
		pattern11.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern11.AddTile(37);
		tilePatterns.Add (pattern11);
		// Walls 12–15 each put Flyable|Passable|Water in one corner-numbered position: the
		// seventh, first, third and ninth in turn. They require Destructible in the two positions
		// paired with that corner: fourth and eighth, second and fourth, second and sixth, sixth
		// and eighth. Tiles 24–27 follow in that order.
		TilePattern pattern12 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern12.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.Destructible, GridFlags.All);
		pattern12.AddTile(24);
		tilePatterns.Add (pattern12);
		TilePattern pattern13 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern13.SetFlagPattern(GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern13.AddTile(25);
		tilePatterns.Add (pattern13);
		TilePattern pattern14 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern14.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern14.AddTile(26);
		tilePatterns.Add (pattern14);
		TilePattern pattern15 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern15.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water);
		pattern15.AddTile(27);
		tilePatterns.Add (pattern15);
		// Floors 16–19 mirror walls 3–6 on the Flyable floor. One of the eighth, second, fourth or
		// sixth positions must be Flyable|Destructible|Indestructible, with tiles 12–15.
		TilePattern pattern16 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern16.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern16.AddTile(12);
		tilePatterns.Add (pattern16);
		TilePattern pattern17 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern17.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern17.AddTile(13);
		tilePatterns.Add (pattern17);
		TilePattern pattern18 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern18.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern18.AddTile(14);
		tilePatterns.Add (pattern18);
		TilePattern pattern19 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern19.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern19.AddTile(15);
		tilePatterns.Add (pattern19);
		// Floors 20–23 use the same position pairs as walls 7–10 (second and sixth, sixth and
		// eighth, fourth and eighth, second and fourth), with tiles 20–23.
		TilePattern pattern20 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern20.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern20.AddTile(20);
		tilePatterns.Add (pattern20);
		TilePattern pattern21 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern21.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern21.AddTile(21);
		tilePatterns.Add (pattern21);
		TilePattern pattern22 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern22.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern22.AddTile(22);
		tilePatterns.Add (pattern22);
		TilePattern pattern23 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern23.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern23.AddTile(23);
		tilePatterns.Add (pattern23);
		// Floors 24–27 follow the corner layout of walls 12–15. Here the corner takes
		// Flyable|Destructible|Indestructible and its two paired positions must be plain Flyable,
		// with tiles 28–31.
		TilePattern pattern24 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern24.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All);
		pattern24.AddTile(28);
		tilePatterns.Add (pattern24);
		TilePattern pattern25 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern25.SetFlagPattern(GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern25.AddTile(29);
		tilePatterns.Add (pattern25);
		TilePattern pattern26 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern26.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern26.AddTile(30);
		tilePatterns.Add (pattern26);
		TilePattern pattern27 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern27.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible);
		pattern27.AddTile(31);
		tilePatterns.Add (pattern27);
		// Last regular rule: a floor with Flyable|Passable|Hidden in the fifth position and three
		// tile choices, 45–47.
		TilePattern pattern28 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern28.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable|GridFlags.Hidden, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern28.AddTile(45);
		pattern28.AddTile(46);
		pattern28.AddTile(47);
		tilePatterns.Add (pattern28);

		// Optional patterns name minLength and maxLength, whereas the regular rules above pass -1,
		// -1. This one uses 50 to 100, sits on Floor with Flyable|Hidden in the fifth position,
		// and lists tiles 39, 38 and 36.
		TilePattern optionalPattern0 = new TilePattern(this, SpriteLevel.Floor, minLength: 50, maxLength: 100);
		optionalPattern0.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Hidden, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern0.AddTile(39);
		optionalPattern0.AddTile(38);
		optionalPattern0.AddTile(36);
		// All four optional patterns in this file set SetEffectFlag; no regular pattern does.
		optionalPattern0.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern0);
		// Optional walls 1–3 share the 40–50 range and each list three tiles spaced 8 apart
		// (33/41/49, 34/42/50, 35/43/51). They differ in where Flyable|Passable is needed: the
		// second, fourth or sixth position. They also differ in which other positions must be
		// Destructible: the fourth and sixth here, the second for wall 2, the second and eighth
		// for wall 3.
		TilePattern optionalPattern1 = new TilePattern(this, SpriteLevel.Wall, minLength: 40, maxLength: 50);
		optionalPattern1.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern1.AddTile(33);
		optionalPattern1.AddTile(41);
		optionalPattern1.AddTile(49);
		optionalPattern1.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern1);
		TilePattern optionalPattern2 = new TilePattern(this, SpriteLevel.Wall, minLength: 40, maxLength: 50);
		optionalPattern2.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern2.AddTile(34);
		optionalPattern2.AddTile(42);
		optionalPattern2.AddTile(50);
		optionalPattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern2);
		TilePattern optionalPattern3 = new TilePattern(this, SpriteLevel.Wall, minLength: 40, maxLength: 50);
		optionalPattern3.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		optionalPattern3.AddTile(35);
		optionalPattern3.AddTile(43);
		optionalPattern3.AddTile(51);
		optionalPattern3.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern3);

		// Maps each CustomTileGraphic key, each used once, to a single tile index. The four
		// whole-tile graphics sit 8 apart (32, 40, 48, 56). For both stair sets, the BL and BR
		// indices are 8 below TL and TR, for example StairsUp 62/63 over 54/55.
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 62);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 63);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 54);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 55);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 60);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 61);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 52);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 53);
		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 57);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 58);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 59);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 44);
	}
}
