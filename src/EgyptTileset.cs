/*
 * Configures a tileset whose constructor alone supplies its data. It passes a texture path and the
 * sizes 10 and 8 to the base, then adds TilePattern rules, length-bounded optional rules and
 * CustomTileGraphic indices to inherited collections. The regular rules follow the same nine-flag
 * scheme and grouping as EgyptDeepTileset but use different tile indices. Its Effects rule is
 * moved to the end and carries a Water bit in its fifth flag. The optional list has eight
 * single-tile walls, with tiles 41–44 and 51–54, plus two multi-tile floors, each with its own
 * length range.
 */
using UnityEngine;

/// <summary>
/// Declares no fields or methods; all of its state lives in Tileset's collections, which the
/// constructor fills once.
/// </summary>
public class EgyptTileset : Tileset {

	/// <summary>
	/// Every tile index used below lies in 0–73, inside 10 × 8 = 80. Many related graphics sit 10
	/// apart, the first base argument, for example 41/51 in the optional walls and 8/18 in the
	/// stair quarters.
	/// </summary>
	public EgyptTileset() : base("textures/Tilesets/egyptTileset", 10, 8) {
		// Base Passable floor with four tile choices (0–3). As in every entry in this file, the
		// fifth flag argument is a specific flag, while the other eight default to GridFlags.All.
		TilePattern pattern0 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern0.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern0.AddTile(0);
		pattern0.AddTile(1);
		pattern0.AddTile(2);
		pattern0.AddTile(3);
		tilePatterns.Add (pattern0);
		// Least constrained Destructible wall, with tiles 4 and 5. The single- and double-position
		// walls below keep this fifth value and add conditions.
		TilePattern pattern1 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern1.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern1.AddTile(4);
		pattern1.AddTile(5);
		tilePatterns.Add (pattern1);
		// Flyable floor with tiles 7 and 6, the fifth-position value shared by the neighbour-aware
		// floors 15–26.
		TilePattern pattern2 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern2.AddTile(7);
		pattern2.AddTile(6);
		tilePatterns.Add (pattern2);
		// Walls 3–6 each need Flyable|Passable at one further position: the eighth, second, fourth
		// and sixth, using tiles 10–13. Indices 8 and 9 are used below as stair quarters rather
		// than in patterns.
		TilePattern pattern3 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern3.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern3.AddTile(10);
		tilePatterns.Add (pattern3);
		TilePattern pattern4 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern4.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern4.AddTile(11);
		tilePatterns.Add (pattern4);
		TilePattern pattern5 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern5.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern5.AddTile(12);
		tilePatterns.Add (pattern5);
		TilePattern pattern6 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern6.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern6.AddTile(13);
		tilePatterns.Add (pattern6);
		// Walls 7–10 pair those positions: second and sixth, sixth and eighth, fourth and eighth,
		// second and fourth, using tiles 20–23.
		TilePattern pattern7 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern7.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern7.AddTile(20);
		tilePatterns.Add (pattern7);
		TilePattern pattern8 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern8.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern8.AddTile(21);
		tilePatterns.Add (pattern8);
		TilePattern pattern9 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern9.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		pattern9.AddTile(22);
		tilePatterns.Add (pattern9);
		TilePattern pattern10 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern10.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern10.AddTile(23);
		tilePatterns.Add (pattern10);
		// Walls 11–14 each put Flyable|Passable|Water in one corner-numbered position (seventh,
		// first, third, ninth) and require Destructible in the two positions paired with it. For
		// example, pattern 11 needs the fourth and eighth. Tiles 30–33.
		TilePattern pattern11 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern11.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.Destructible, GridFlags.All);
		pattern11.AddTile(30);
		tilePatterns.Add (pattern11);
		TilePattern pattern12 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern12.SetFlagPattern(GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern12.AddTile(31);
		tilePatterns.Add (pattern12);
		TilePattern pattern13 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern13.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern13.AddTile(32);
		tilePatterns.Add (pattern13);
		TilePattern pattern14 = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		pattern14.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water);
		pattern14.AddTile(33);
		tilePatterns.Add (pattern14);
		// Flyable floors 15–18 need Flyable|Destructible|Indestructible at the eighth, second,
		// fourth or sixth position respectively, with tiles 14–17.
		TilePattern pattern15 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern15.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern15.AddTile(14);
		tilePatterns.Add (pattern15);
		TilePattern pattern16 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern16.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern16.AddTile(15);
		tilePatterns.Add (pattern16);
		TilePattern pattern17 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern17.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern17.AddTile(16);
		tilePatterns.Add (pattern17);
		TilePattern pattern18 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern18.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern18.AddTile(17);
		tilePatterns.Add (pattern18);
		// Floors 19–22 require two of those positions, in the same pairs as walls 7–10, with tiles
		// 24–27.
		TilePattern pattern19 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern19.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern19.AddTile(24);
		tilePatterns.Add (pattern19);
		TilePattern pattern20 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern20.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern20.AddTile(25);
		tilePatterns.Add (pattern20);
		TilePattern pattern21 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern21.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All);
		pattern21.AddTile(26);
		tilePatterns.Add (pattern21);
		TilePattern pattern22 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern22.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern22.AddTile(27);
		tilePatterns.Add (pattern22);
		// Floors 23–26 use the corner layout of walls 11–14. Flyable|Destructible|Indestructible
		// goes in the corner and plain Flyable in its two paired positions, with tiles 34–37.
		TilePattern pattern23 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern23.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All);
		pattern23.AddTile(34);
		tilePatterns.Add (pattern23);
		TilePattern pattern24 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern24.SetFlagPattern(GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern24.AddTile(35);
		tilePatterns.Add (pattern24);
		TilePattern pattern25 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern25.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern25.AddTile(36);
		tilePatterns.Add (pattern25);
		TilePattern pattern26 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern26.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable|GridFlags.Destructible|GridFlags.Indestructible);
		pattern26.AddTile(37);
		tilePatterns.Add (pattern26);
		// Hidden floor: Flyable|Passable|Hidden in the fifth position, with tiles 65, 66 and 67.
		TilePattern pattern27 = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		pattern27.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable|GridFlags.Hidden, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern27.AddTile(65);
		pattern27.AddTile(66);
		pattern27.AddTile(67);
		tilePatterns.Add (pattern27);
		// The only Effects-level rule here, added after every Wall and Floor rule. Its fifth flag
		// is Flyable|Passable|Water and its second position must be Destructible; it uses tile 45.
		TilePattern pattern28 = new TilePattern(this, SpriteLevel.Effects, -1, -1);
		pattern28.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Passable|GridFlags.Water, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern28.AddTile(45);
		tilePatterns.Add (pattern28);

		// All eight optional walls use minLength 30 and maxLength 40, offer one tile each and set
		// SetEffectFlag. This first one needs Destructible at the fourth and sixth positions and
		// Flyable|Passable at the eighth, with tile 41.
		TilePattern optionalPattern0 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern0.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		optionalPattern0.AddTile(41);
		optionalPattern0.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern0);		
		// Needs Flyable|Passable at the same eighth position as tile 41 but drops the
		// fourth-position requirement; tile 51 is 10 above 41. The remaining walls pair up the
		// same way: 42/52 on the second position, 43/53 on the fourth and 44/54 on the sixth.
		// Within each pair, the walls differ in which other positions must be Destructible.
		TilePattern optionalPattern1 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern1.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All);
		optionalPattern1.AddTile(51);
		optionalPattern1.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern1);		
		TilePattern optionalPattern2 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern2.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern2.AddTile(42);
		optionalPattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern2);		
		// Tile 52 keeps the second-position Flyable|Passable of tile 42 and adds a Destructible
		// fourth position.
		TilePattern optionalPattern3 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern3.SetFlagPattern(GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern3.AddTile(52);
		optionalPattern3.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern3);		
		// Tile 43 needs Flyable|Passable at the fourth position and Destructible at the second.
		// Tile 53 below adds a Destructible eighth position as well.
		TilePattern optionalPattern4 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern4.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern4.AddTile(43);
		optionalPattern4.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern4);		
		TilePattern optionalPattern5 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern5.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Flyable|GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		optionalPattern5.AddTile(53);
		optionalPattern5.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern5);		
		// Tiles 44 and 54 both need Flyable|Passable at the sixth position. Tile 44 requires the
		// eighth to be Destructible, tile 54 the second.
		TilePattern optionalPattern6 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern6.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		optionalPattern6.AddTile(44);
		optionalPattern6.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern6);		
		TilePattern optionalPattern7 = new TilePattern(this, SpriteLevel.Wall, minLength: 30, maxLength: 40);
		optionalPattern7.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Flyable|GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern7.AddTile(54);
		optionalPattern7.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern7);		
		// Optional floor with Flyable|Hidden in the fifth position and a 56–79 length range. Its
		// seven-entry list repeats 71, 73 and 61, so each of those indices appears twice among the
		// choices.
		TilePattern optionalPattern8 = new TilePattern(this, SpriteLevel.Floor, minLength: 56, maxLength: 79);
		optionalPattern8.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable|GridFlags.Hidden, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern8.AddTile(73);
		optionalPattern8.AddTile(72);
		optionalPattern8.AddTile(71);
		optionalPattern8.AddTile(61);
		optionalPattern8.AddTile(71);
		optionalPattern8.AddTile(73);
		optionalPattern8.AddTile(61);
		optionalPattern8.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern8);
		// Passable|Hidden floor with lengths 36–52. The six entries run 46, 47, 56, 57 and then
		// back through 56 and 47, so 47 and 56 each appear twice.
		TilePattern optionalPattern9 = new TilePattern(this, SpriteLevel.Floor, minLength: 36, maxLength: 52);
		optionalPattern9.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable|GridFlags.Hidden, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		optionalPattern9.AddTile(46);
		optionalPattern9.AddTile(47);
		optionalPattern9.AddTile(56);
		optionalPattern9.AddTile(57);
		optionalPattern9.AddTile(56);
		optionalPattern9.AddTile(47);
		optionalPattern9.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalPattern9);

		// One index per CustomTileGraphic key, with no key repeated. The four whole graphics step
		// by 10 (40, 50, 60, 70). For every quartered graphic, BL and BR are 10 below TL and TR,
		// for example StairsUp 18/19 over 8/9 and SignPost 58/59 over 48/49.
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 40);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 50);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 60);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 70);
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

	}
}
