/*
 * Builds the deep cave tileset by registering patterns that tie arrangements of nine GridFlags to
 * tile indices, plus a table of named custom graphics. In each SetFlagPattern call the fifth
 * argument stands on its own line and changes from group to group (Passable, Destructible,
 * Flyable, Chasm, Shop, Corrupted, Item, Bookcase). The other eight are GridFlags.All except where
 * a group narrows one to three of them. Most patterns go into tilePatterns, while the item,
 * bookcase and invention patterns go into optionalTilePatterns with SetEffectFlag set. The
 * constructor also fills customTileGraphics, so all three collections are populated once
 * construction ends.
 */
using System.Linq;

public class DeepCaveTileset : Tileset
{
	/// <summary>
	/// The base call supplies the texture path and two numbers; everything after it only appends to
	/// the inherited tilePatterns, optionalTilePatterns and customTileGraphics collections.
	/// </summary>
	public DeepCaveTileset()
		: base("textures/Tilesets/deepCaveTileset", 8, 10)
	{
		//tilePatterns
		TilePattern pattern = new TilePattern(this, SpriteLevel.Floor);
		// Catch-all floor: only the fifth slot is narrowed, to Passable, so any arrangement of the
		// other eight slots fits, and the four indices 0 to 3 all belong to this one pattern.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Passable,
							  GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(0);
		pattern.AddTile(1);
		pattern.AddTile(2);
		pattern.AddTile(3);
		// Patterns are stored in the order they are added, but that order only breaks ties: the
		// later, more specific wall and chasm rules win over these catch-alls where they match.
		this.tilePatterns.Add(pattern);

		// Catch-all for a Destructible fifth slot, with tiles 4 and 5; every later wall group
		// keeps this Destructible fifth slot and narrows one to three outer slots as well.
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(4);
		pattern.AddTile(5);
		this.tilePatterns.Add(pattern);

		// Catch-all for a Flyable fifth slot, placed on the floor level rather than the wall
		// level, with tiles 6 and 7; the catwalk group further down instead looks for Flyable in
		// an outer slot around a Destructible cell.
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Flyable,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(6);
		pattern.AddTile(7);
		this.tilePatterns.Add(pattern);

		//single tile walls
		pattern = new TilePattern(this, SpriteLevel.Wall);
		// Single-wall group: each of these four patterns sets exactly one outer slot to Passable.
		// The eighth slot gives tile 8, the second tile 9, the fourth tile 10 and the sixth tile
		// 11.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(8);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(9);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(10);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(11);
		this.tilePatterns.Add(pattern);

		//2x1 wall
		pattern = new TilePattern(this, SpriteLevel.Wall);
		// Two-slot group, built from the same four slots as the single walls taken in pairs: slots
		// 2 and 6 give tile 16, slots 6 and 8 give tile 17, slots 4 and 8 give tile 18, and slots
		// 2 and 4 give tile 19.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(16);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Passable, GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(17);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All);
		pattern.AddTile(18);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.Passable,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(19);
		this.tilePatterns.Add(pattern);

		//corners
		pattern = new TilePattern(this, SpriteLevel.Wall);
		// Corner group: each pattern needs two Destructible outer slots plus one Passable slot.
		// Slots 4 and 8 with 7 give tile 24, slots 2 and 4 with 1 give tile 25, slots 2 and 6 with
		// 3 give tile 26, and slots 6 and 8 with 9 give tile 27.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.Passable, GridFlags.Destructible, GridFlags.All);
		pattern.AddTile(24);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(25);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Passable, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(26);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Passable);
		pattern.AddTile(27);
		this.tilePatterns.Add(pattern);

		//chasm
		pattern = new TilePattern(this, SpriteLevel.Floor);
		// Chasm group mirrors the three wall groups slot for slot, using Chasm for the fifth slot,
		// ChasmBridge where the walls use Passable and Chasm where the corners use Destructible.
		// Each chasm index is its wall counterpart plus 4: wall tile 8 and chasm tile 12 both
		// narrow the eighth slot, and pair 16/20 both narrow slots 2 and 6.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.ChasmBridge, GridFlags.All);
		pattern.AddTile(12);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.ChasmBridge, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(13);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.ChasmBridge,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(14);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.ChasmBridge, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(15);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.ChasmBridge, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.ChasmBridge, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(20);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.ChasmBridge, GridFlags.All, GridFlags.ChasmBridge, GridFlags.All);
		pattern.AddTile(21);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.ChasmBridge,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.ChasmBridge, GridFlags.All);
		pattern.AddTile(22);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.ChasmBridge, GridFlags.All, GridFlags.ChasmBridge,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(23);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		// First chasm corner, matching wall tile 24: slots 4 and 8 are Chasm and slot 7 is
		// ChasmBridge, giving tile 28.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Chasm,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.ChasmBridge, GridFlags.Chasm, GridFlags.All);
		pattern.AddTile(28);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.ChasmBridge, GridFlags.Chasm, GridFlags.All, GridFlags.Chasm,
									GridFlags.Chasm,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(29);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Chasm, GridFlags.ChasmBridge, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.Chasm, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(30);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Floor);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Chasm,
							   GridFlags.Chasm, GridFlags.All, GridFlags.Chasm, GridFlags.ChasmBridge);
		pattern.AddTile(31);
		this.tilePatterns.Add(pattern);

		//shopFloor
		pattern = new TilePattern(this, SpriteLevel.Floor);
		// Shop cells use the four indices 35, 36, 43 and 44, with no outer slot narrowed.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Shop,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(35);
		pattern.AddTile(36);
		pattern.AddTile(43);
		pattern.AddTile(44);
		this.tilePatterns.Add(pattern);

		//Corruption
		pattern = new TilePattern(this, SpriteLevel.Effects);
		// Corruption is drawn on the Effects level rather than Floor or Wall. It applies only
		// where the fifth slot is Corrupted and the second slot is Destructible, and tile 49 is
		// its only tile.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All,
									GridFlags.Corrupted,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(49);
		this.tilePatterns.Add(pattern);

		//closedDoors
		pattern = new TilePattern(this, SpriteLevel.Wall);
		// Closed door differs from every other pattern here: each outer slot is the combined mask
		// Chasm | Destructible | Corrupted rather than All or a single flag. These surround a
		// Destructible fifth slot, giving tile 51.
		pattern.SetFlagPattern(GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted, 
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
							   GridFlags.Destructible,
							   GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted,
									GridFlags.Chasm | GridFlags.Destructible | GridFlags.Corrupted);
		pattern.AddTile(51);
		this.tilePatterns.Add(pattern);

		//Catwalk
		pattern = new TilePattern(this, SpriteLevel.Wall);
		// Catwalk group uses the same four single slots as the single walls, in the same order
		// (slots 8, 2, 4, 6 for tiles 52 to 55), but asks for Flyable there instead of Passable.
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All);
		pattern.AddTile(52);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(53);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(54);
		this.tilePatterns.Add(pattern);
		pattern = new TilePattern(this, SpriteLevel.Wall);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(55);
		this.tilePatterns.Add(pattern);

		//Items
		pattern = new TilePattern(this, SpriteLevel.Floor, 30, 60);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Item,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(47);
		pattern.AddTile(39);  //friggin' ugly sword
		pattern.AddTile(37);  //old wooden bow
		pattern.AddTile(38);  //random book
		pattern.AddTile(45);  //random paper
		pattern.AddTile(46);  //magic paper
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		pattern = new TilePattern(this, SpriteLevel.Floor, 50, 70);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Bookcase,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(41);  //book cases
		pattern.AddTile(42);
		pattern.AddTile(34);  //fridge
		pattern.AddTile(33);  //science station
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		//Inventions
		pattern = new TilePattern(this, SpriteLevel.Wall, 55, 75);
		pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible,
							   GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		pattern.AddTile(57);  //chair with spirit thingies
		pattern.AddTile(58);  //old valves
		pattern.AddTile(59);  //old valve with life
		pattern.AddTile(50);  //pod thingies
		pattern.SetEffectFlag = true;
		this.optionalTilePatterns.Add(pattern);

		//Custom imageRefs
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 56);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 48);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 40);
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);

		// The quarter entries keep a fixed offset. Each TR index is its TL plus 1, each BL is its
		// TL minus 8, and each BR is its BL plus 1; for example StairsUpTL is 76, TR 77, BL 68 and
		// BR 69.
		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 76);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 77);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 68);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 69);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 74);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 75);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 66);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 67);
		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 72);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 73);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 64);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 65);
	}
}
