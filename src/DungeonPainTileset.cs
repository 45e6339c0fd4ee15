/// <summary>
/// Tile rules for the pain dungeon variant, laid out as DungeonTileset, on an 8x8 tile sheet; a tile index is column + 8 * row, e.g. 4 + 2*8
/// = 20.
/// </summary>
public class DungeonPainTileset : Tileset
{
	public DungeonPainTileset() : base("textures/Tilesets/dungeonPainTileset", 8, 8)
    {
        TilePattern floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// The nine flags appear to form a 3x3 neighbourhood with the tile itself in the centre
		// (fifth); All acts as a wildcard. Plain floor needs only the centre to be Passable.
		floorTile.SetFlagPattern(GridFlags.All, 
								 GridFlags.All, 
								 GridFlags.All,
								 GridFlags.All, 
								 GridFlags.Passable, 
								 GridFlags.All, 
								 GridFlags.All, 
								 GridFlags.All, 
								 GridFlags.All);
		// Several tiles in one pattern look to act as random variants.
		floorTile.AddTile(0);
		floorTile.AddTile(1);
		floorTile.AddTile(2);
		floorTile.AddTile(3);
		tilePatterns.Add(floorTile);


		TilePattern block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(4);
		tilePatterns.Add(block);

		//A Pit
		block = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Flyable,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(4 + 2*8);
		block.AddTile(4 + 3*8);
		tilePatterns.Add(block);


		//wall to the top right
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All);
		block.AddTile(8);
		tilePatterns.Add(block);

		//wall to the top left
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(9);
		tilePatterns.Add(block);

		//wall to the bottom left
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(10);
		tilePatterns.Add(block);

		//wall bottom right
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(11);
		tilePatterns.Add(block);


		//Vertical EW Doorway to lock room
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(16);
		tilePatterns.Add(block);

		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All);
		block.AddTile(17);
		tilePatterns.Add(block);


		//Horizontal NS Doorway to lock room
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All);
		block.AddTile(18);
		tilePatterns.Add(block);

		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(19);
		tilePatterns.Add(block);


		// These three need Destructible neighbours in a joined shape, so they fit where walls
		// meet.
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.NOUP,
							 GridFlags.Destructible,
							 GridFlags.All);
		block.AddTile(24);
		tilePatterns.Add(block);



		//four connections S
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.NOUP,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(25);
		tilePatterns.Add(block);

		//four connections W
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.NOUP,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(26);
		tilePatterns.Add(block);

		//four connections
		block = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.NOUP);
		block.AddTile(27);
		tilePatterns.Add(block);

		// An effects-layer tile on cells flagged BreakObscure that have a Destructible cell in the
		// second neighbour slot.
		block = new TilePattern(this, SpriteLevel.Effects, -1, -1);
		block.SetFlagPattern(GridFlags.All,
							 GridFlags.Destructible,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.BreakObscure,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All,
							 GridFlags.All);
		block.AddTile(12);
		tilePatterns.Add(block);

		// Pit edges: the NoDiagonalUp neighbour chooses which edge tile, from rows 4 to 6 of the
		// sheet.
		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All);
		floorTile.AddTile(4 + 4 * 8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(5 + 4*8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(6 + 4 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(7 + 4 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(4 + 5 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All);
		floorTile.AddTile(5 + 5 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All);
		floorTile.AddTile(6 + 5 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(7 + 5 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.NoDiagonalUp,
								 GridFlags.Flyable,
								 GridFlags.All);
		floorTile.AddTile(4 + 6 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.NoDiagonalUp,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(5 + 6 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.NoDiagonalUp,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(6 + 6 *8);
		tilePatterns.Add(floorTile);

		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.Flyable,
								 GridFlags.All,
								 GridFlags.Flyable,
								 GridFlags.NoDiagonalUp);
		floorTile.AddTile(7 + 6 *8);
		tilePatterns.Add(floorTile);

		// FloorDetail cells take one of three detail tiles from row 3.
		floorTile = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		floorTile.SetFlagPattern(GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.FloorDetail,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All,
								 GridFlags.All);
		floorTile.AddTile(5 + 3*8);
		floorTile.AddTile(6 + 3*8);
		floorTile.AddTile(7 + 3*8);
		tilePatterns.Add(floorTile);


		// Optional patterns sit in their own list; the two numbers are passed as given and left
		// uninterpreted. SetEffectFlag is set on both.
		TilePattern optionalTile = new TilePattern(this, SpriteLevel.Floor, 54, 80);
		optionalTile.SetFlagPattern(GridFlags.All,
								    GridFlags.All,
								    GridFlags.All,
								    GridFlags.All,
									GridFlags.OptionalFloorDetail,
								    GridFlags.All,
								    GridFlags.All,
								    GridFlags.All,
								    GridFlags.All);
		optionalTile.AddTile(5);
		optionalTile.AddTile(6);
		optionalTile.AddTile(7);
		optionalTile.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalTile);


		optionalTile = new TilePattern(this, SpriteLevel.Floor, 42, 46);
		optionalTile.SetFlagPattern(GridFlags.All,
									GridFlags.All,
									GridFlags.All,
									GridFlags.All,
									GridFlags.OptionalFloorDetail,
									GridFlags.All,
									GridFlags.All,
									GridFlags.All,
									GridFlags.All);
		optionalTile.AddTile(5 + 1 * 8);
		optionalTile.AddTile(6 + 1 * 8);
		optionalTile.AddTile(7 + 1 * 8);
		optionalTile.SetEffectFlag = true;
		optionalTilePatterns.Add(optionalTile);

		//specials
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 33);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 34);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 35);

		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 8 * 6);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 1 + 8 * 6);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 8 * 5);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 1 + 8 * 5);

		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 2 + 8 * 6);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 3 + 8 * 6);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 2 + 8 * 5);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 3 + 8 * 5);

		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 0 + 7*8);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 1 + 7*8);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 2 + 7*8);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 3 + 7*8);

    }
}
