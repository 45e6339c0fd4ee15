/*
 * Describes the swamp ruin tileset: the sprite sheet path and the numbers 10 and 8 go to Tileset,
 * and the constructor registers patterns that pair grid-flag masks with candidate tile numbers.
 * Each SetFlagPattern call takes nine masks written as three rows of three, with the fifth as the
 * centre cell; positions below are named by that written layout. AddTile lists the tiles a pattern
 * may use. Patterns built with -1, -1 go into tilePatterns. Those built with two other numbers and
 * SetEffectFlag go into optionalTilePatterns. Stairs, signposts and the altar get fixed tile
 * numbers in customTileGraphics.
 */
using UnityEngine;


public class SwampRuinTileset : Tileset
{
	public SwampRuinTileset()
		: base("textures/Tilesets/swampRuinTileset", 10, 8)
	{
		// Base floor: a Passable centre with every neighbour mask All, paired with tiles 0 to 3.
		TilePattern tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		/* 0 */
		tilePattern.SetFlagPattern( GridFlags.All, 	GridFlags.All, 		GridFlags.All, 
			GridFlags.All, 	GridFlags.Passable, GridFlags.All,
			GridFlags.All, 	GridFlags.All, 		GridFlags.All);
		tilePattern.AddTile(0);
		tilePattern.AddTile(1);
		tilePattern.AddTile(2);
		tilePattern.AddTile(3);
		tilePatterns.Add(tilePattern);

		// Any Destructible centre, no neighbour limits, on the Wall layer with tiles 4 and 5; the
		// wall patterns after pattern 2 add the same centre with specific neighbours.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 1 */
		tilePattern.SetFlagPattern( GridFlags.All, 		GridFlags.All, 		GridFlags.All, 
			GridFlags.All, 		GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 		GridFlags.All, 		GridFlags.All);
		tilePattern.AddTile(4);
		tilePattern.AddTile(5);
		tilePatterns.Add(tilePattern);

		// Flyable centre on the Floor layer with tiles 6 and 7, again ignoring neighbours.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 2 */
		tilePattern.SetFlagPattern( GridFlags.All, 	GridFlags.All, 	GridFlags.All, 
			GridFlags.All, 	GridFlags.Flyable, GridFlags.All,
			GridFlags.All, 	GridFlags.All, 	GridFlags.All);
		tilePattern.AddTile(6);
		tilePattern.AddTile(7);
		tilePatterns.Add(tilePattern);


		// Wall edge set: a Destructible centre where one neighbour mask is
		// Passable|Flyable|Impassible and the rest are All. Here that neighbour is bottom middle,
		// paired with tile 10.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 3 */
		tilePattern.SetFlagPattern( GridFlags.All, 			GridFlags.All, 			GridFlags.All, 
			GridFlags.All, 			GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 		GridFlags.All);
		tilePattern.AddTile(10);
		tilePatterns.Add(tilePattern);

		// Same edge test with the open mask at top middle, tile 11.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 4 */
		tilePattern.SetFlagPattern( GridFlags.All, 			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, GridFlags.All, 
			GridFlags.All, 			GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 			GridFlags.All, 			GridFlags.All);
		tilePattern.AddTile(11);
		tilePatterns.Add(tilePattern);

		// Open mask at middle left, tile 12.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 5 */
		tilePattern.SetFlagPattern( GridFlags.All, 			GridFlags.All, 			GridFlags.All, 
			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 			GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 			GridFlags.All, 			GridFlags.All);
		tilePattern.AddTile(12);
		tilePatterns.Add(tilePattern);


		// Open mask at middle right, tile 13.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 6 */
		tilePattern.SetFlagPattern( GridFlags.All, 			GridFlags.All, 			GridFlags.All, 
			GridFlags.All, 			GridFlags.Destructible, GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible,
			GridFlags.All, 			GridFlags.All, 			GridFlags.All);
		tilePattern.AddTile(13);
		tilePatterns.Add(tilePattern);

		// Two open sides, top and right, tile 20.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 7 */
		tilePattern.SetFlagPattern( GridFlags.All, 			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, GridFlags.All, 
			GridFlags.All, 			GridFlags.Destructible, GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible,
			GridFlags.All, 			GridFlags.All, 			GridFlags.All);
		tilePattern.AddTile(20);
		tilePatterns.Add(tilePattern);

		// Right and bottom open, tile 21.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 8 */
		tilePattern.SetFlagPattern( GridFlags.All, 		GridFlags.All, 		GridFlags.All, 
			GridFlags.All, 		GridFlags.Destructible, GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible,
			GridFlags.All, 		GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 		GridFlags.All);
		tilePattern.AddTile(21);
		tilePatterns.Add(tilePattern);

		// Left and bottom open, tile 22.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 9 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 								GridFlags.All, 		GridFlags.All, 
			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 		GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 	GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 	GridFlags.All);
		tilePattern.AddTile(22);
		tilePatterns.Add(tilePattern);

		// Top and left open, tile 23.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 10 */
		tilePattern.SetFlagPattern( GridFlags.All, 	GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 				GridFlags.All, 
			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 	GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 	GridFlags.All, GridFlags.All);
		tilePattern.AddTile(23);
		tilePatterns.Add(tilePattern);

		// Inner wall corner: the centre, its left and its bottom are Destructible, and only the
		// bottom-left diagonal has the open mask; tile 30.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 11 */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
			GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, GridFlags.Destructible, GridFlags.All );
		tilePattern.AddTile(30);
		tilePatterns.Add(tilePattern);

		// Inner corner with the top-left diagonal open and top and left Destructible, tile 31.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 12 */
		tilePattern.SetFlagPattern( GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 	GridFlags.Destructible, GridFlags.All, 
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(31);
		tilePatterns.Add(tilePattern);

		// Top-right diagonal open, top and right Destructible, tile 32.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 12 */
		tilePattern.SetFlagPattern( GridFlags.All, 	GridFlags.Destructible, GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible, 
			GridFlags.All, 	GridFlags.Destructible, GridFlags.Destructible,
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(32);
		tilePatterns.Add(tilePattern);

		// Bottom-right diagonal open, right and bottom Destructible, tile 33.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* 12 */
		tilePattern.SetFlagPattern( GridFlags.All, 	GridFlags.All, 				GridFlags.All, 
			GridFlags.All, 	GridFlags.Destructible, GridFlags.Destructible,
			GridFlags.All, 	GridFlags.Destructible, GridFlags.Passable|GridFlags.Flyable|GridFlags.Impassible );
		tilePattern.AddTile(33);
		tilePatterns.Add(tilePattern);		
	
		// Floor edge set, the reverse of the wall edges: the centre mask is Flyable|Impassible and
		// one neighbour mask is Destructible|Passable|Wall. Here that neighbour is bottom middle,
		// tile 14.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 13 */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, (GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), GridFlags.All );
		tilePattern.AddTile(14);
		tilePatterns.Add(tilePattern);

		// Neighbour at top middle, tile 15.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 13.5 */
		tilePattern.SetFlagPattern( GridFlags.All, (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), GridFlags.All, 
			GridFlags.All, (GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(15);
		tilePatterns.Add(tilePattern);

		// Neighbour at middle left, tile 16.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 14 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 										GridFlags.All, 	GridFlags.All, 
			(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), (GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(16);
		tilePatterns.Add(tilePattern);

		// Neighbour at middle right, tile 17.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 15 */
		tilePattern.SetFlagPattern(GridFlags.All, 	GridFlags.All, GridFlags.All, 
			GridFlags.All, (GridFlags.Flyable|GridFlags.Impassible), (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall),
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(17);
		tilePatterns.Add(tilePattern);

		// Neighbours at top and right, tile 24.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 16 */
		tilePattern.SetFlagPattern( 	GridFlags.All, (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), GridFlags.All, 
			GridFlags.All, (GridFlags.Flyable|GridFlags.Impassible), (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall),
			GridFlags.All, 	GridFlags.All, 	GridFlags.All );
		tilePattern.AddTile(24);
		tilePatterns.Add(tilePattern);

		// Neighbours at right and bottom, tile 25.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 17 */
		tilePattern.SetFlagPattern( GridFlags.All, 							GridFlags.All, 		GridFlags.All, 
			GridFlags.All, 	(GridFlags.Flyable|GridFlags.Impassible), (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall),
			GridFlags.All, 	(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), GridFlags.All );
		tilePattern.AddTile(25);
		tilePatterns.Add(tilePattern);

		// Neighbours at left and bottom, tile 26.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 18 */
		tilePattern.SetFlagPattern(GridFlags.All, 	GridFlags.All, GridFlags.All, 
			(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 	(GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, 	(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 						GridFlags.All );
		tilePattern.AddTile(26);
		tilePatterns.Add(tilePattern);

		// Neighbours at top and left, tile 27.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 18.5 */
		tilePattern.SetFlagPattern(GridFlags.All, 							(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 						GridFlags.All, 
			(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), (GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, GridFlags.All, 						GridFlags.All );
		tilePattern.AddTile(27);
		tilePatterns.Add(tilePattern);

		// Inner floor corner: left and bottom share the centre's Flyable|Impassible mask, and only
		// the bottom-left diagonal is Destructible|Passable|Wall; tile 34.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 19 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 	GridFlags.All, 			  GridFlags.All, 
			(GridFlags.Flyable|GridFlags.Impassible), 	(GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 	(GridFlags.Flyable|GridFlags.Impassible), 						GridFlags.All );
		tilePattern.AddTile(34);
		tilePatterns.Add(tilePattern);

		// Same inner corner toward the top-left diagonal, tile 35.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 20 */
		tilePattern.SetFlagPattern( (GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 	(GridFlags.Flyable|GridFlags.Impassible), 						GridFlags.All, 
			(GridFlags.Flyable|GridFlags.Impassible), (GridFlags.Flyable|GridFlags.Impassible), GridFlags.All,
			GridFlags.All, 											GridFlags.All, 						GridFlags.All );
		tilePattern.AddTile(35);
		tilePatterns.Add(tilePattern);

		// Toward the top-right diagonal, tile 36.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 21 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 	(GridFlags.Flyable|GridFlags.Impassible), 			(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall), 
			GridFlags.All, 	(GridFlags.Flyable|GridFlags.Impassible), 		(GridFlags.Flyable|GridFlags.Impassible),
			GridFlags.All, 	GridFlags.All, 						GridFlags.All );
		tilePattern.AddTile(36);
		tilePatterns.Add(tilePattern);

		// Toward the bottom-right diagonal, tile 37.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 21 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 	GridFlags.All, 						GridFlags.All, 
			GridFlags.All, 	(GridFlags.Flyable|GridFlags.Impassible), 		(GridFlags.Flyable|GridFlags.Impassible),
			GridFlags.All, 	(GridFlags.Flyable|GridFlags.Impassible), 						(GridFlags.Destructible|GridFlags.Passable|GridFlags.Wall) );
		tilePattern.AddTile(37);
		tilePatterns.Add(tilePattern);

		// Centre mask Passable|Flyable|Corpse with no neighbour limits, tiles 55, 45 and 46.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);	
		/* 21 */
		tilePattern.SetFlagPattern( 	GridFlags.All, 	GridFlags.All, 						GridFlags.All, 
			GridFlags.All, 	(GridFlags.Passable|GridFlags.Flyable|GridFlags.Corpse), 		GridFlags.All,
			GridFlags.All, 	GridFlags.All, 						GridFlags.All );
		tilePattern.AddTile(55);
		tilePattern.AddTile(45);
		tilePattern.AddTile(46);
		tilePatterns.Add(tilePattern);

		// Effects layer: a Passable|Flyable centre with a Destructible mask at top middle takes
		// tile 61.
		tilePattern = new TilePattern(this, SpriteLevel.Effects, -1, -1);	
		/* TORCH */
		tilePattern.SetFlagPattern( 	GridFlags.All, 							GridFlags.Destructible, 						GridFlags.All, 
			GridFlags.All, 	GridFlags.Passable|GridFlags.Flyable, GridFlags.All,
			GridFlags.All, 									GridFlags.All, 						GridFlags.All );
		tilePattern.AddTile(61);
		tilePatterns.Add(tilePattern);

		tilePattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		/* DETAIL STONES SUPER RANDOM IN HIDDEN AREAS */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.All,
			GridFlags.All, GridFlags.All, GridFlags.All );
		// A second Wall-layer pattern for any Destructible centre. Tiles 75, 76 and 77 are each
		// added twice and 74 once, so the list holds seven entries.
		tilePattern.AddTile(75);
		tilePattern.AddTile(76);
		tilePattern.AddTile(77);
		tilePattern.AddTile(74);
		tilePattern.AddTile(75);
		tilePattern.AddTile(76);
		tilePattern.AddTile(77);
		tilePatterns.Add(tilePattern);

		/* OPTIONAL TILES */
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 59, 90);	
		/* BUSH */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Flyable, GridFlags.All,
			GridFlags.All, GridFlags.All, GridFlags.All );
		// Optional pattern with the numbers 59 and 90: a Flyable centre, any neighbours, tiles 57
		// and 47.
		tilePattern.AddTile(57);
		tilePattern.AddTile(47);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Wall layer with the numbers 31 and 47: Destructible masks across the whole middle row
		// and Passable at bottom middle, tile 42.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, 31, 47);	
		/* RAIL */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.Destructible, GridFlags.Destructible, GridFlags.Destructible,
			GridFlags.All, GridFlags.Passable, GridFlags.All );
		tilePattern.AddTile(42);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Numbers 51 and 130: a Passable|Corpse centre, tiles 51, 52, 53 and 43.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 51, 130);	
		/* STOMPING GRASS */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Passable|GridFlags.Corpse, GridFlags.All,
			GridFlags.All, GridFlags.All, GridFlags.All );
		tilePattern.AddTile(51);
		tilePattern.AddTile(52);
		tilePattern.AddTile(53);
		tilePattern.AddTile(43);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Numbers 65 and 96: a Flyable|Corpse centre, tiles 44 and 54.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 65, 96);	
		/* BUSHES */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Flyable|GridFlags.Corpse, GridFlags.All,
			GridFlags.All, GridFlags.All, GridFlags.All );
		tilePattern.AddTile(44);
		tilePattern.AddTile(54);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Tile 62 needs Destructible|Passable masks across the top row, Flyable at middle left and
		// right, and Flyable|Corpse at the centre.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 38, 71);	
		/* 40 BIG BUSH */
		tilePattern.SetFlagPattern( GridFlags.Destructible|GridFlags.Passable, GridFlags.Destructible|GridFlags.Passable, GridFlags.Destructible|GridFlags.Passable, 
			GridFlags.Flyable, GridFlags.Flyable|GridFlags.Corpse, GridFlags.Flyable,
			GridFlags.All, GridFlags.All, GridFlags.All );
		tilePattern.AddTile(62);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Tile 63: a Flyable middle column with Flyable|Corpse at the centre, and
		// Destructible|Passable masks down the left column.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 72, 97);	
		/* 41 BIG BUSH QUADRANT */
		tilePattern.SetFlagPattern( GridFlags.Destructible|GridFlags.Passable, GridFlags.Flyable, GridFlags.All, 
			GridFlags.Destructible|GridFlags.Passable, GridFlags.Flyable|GridFlags.Corpse, GridFlags.All,
			GridFlags.Destructible|GridFlags.Passable, GridFlags.Flyable, GridFlags.All );
		tilePattern.AddTile(63);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Tile 64 mirrors the previous pattern, with Destructible|Passable masks down the right
		// column instead.
		tilePattern = new TilePattern(this, SpriteLevel.Floor, 111, 162);	
		/* 42 BIG BUSH QUADRANT */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.Flyable, GridFlags.Destructible|GridFlags.Passable, 
			GridFlags.All, GridFlags.Flyable|GridFlags.Corpse, GridFlags.Destructible|GridFlags.Passable,
			GridFlags.All, GridFlags.Flyable, GridFlags.Destructible|GridFlags.Passable );
		tilePattern.AddTile(64);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Wall layer with the numbers 71 and 105: any Destructible centre, tiles 65, 66 and 67.
		tilePattern = new TilePattern(this, SpriteLevel.Wall, 71, 105);	
		/* TALL GRASS & DETAIL STONES */
		tilePattern.SetFlagPattern( GridFlags.All, GridFlags.All, GridFlags.All, 
			GridFlags.All, GridFlags.Destructible, GridFlags.All,
			GridFlags.All, GridFlags.All, GridFlags.All );
		tilePattern.AddTile(65);
		tilePattern.AddTile(66);
		tilePattern.AddTile(67);
		tilePattern.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern);

		// Each CustomTileGraphic key maps to a single tile number.
		customTileGraphics.Add( CustomTileGraphic.AltarPlinth, 	70);
		customTileGraphics.Add( CustomTileGraphic.SignPost, 	60);

		customTileGraphics.Add( CustomTileGraphic.StairsDown, 	50);
		customTileGraphics.Add( CustomTileGraphic.StairsUp, 	40);

		// Two-by-two stairs up: TL and TR are 18 and 19, ten above BL and BR at 8 and 9. The
		// stairs-down and signpost blocks below follow the same ten-apart layout.
		customTileGraphics.Add( CustomTileGraphic.StairsUpTL, 	18);
		customTileGraphics.Add( CustomTileGraphic.StairsUpTR, 	19);
		customTileGraphics.Add( CustomTileGraphic.StairsUpBL, 	8);
		customTileGraphics.Add( CustomTileGraphic.StairsUpBR, 	9);

		customTileGraphics.Add( CustomTileGraphic.StairsDownTL, 	38);
		customTileGraphics.Add( CustomTileGraphic.StairsDownTR, 	39);
		customTileGraphics.Add( CustomTileGraphic.StairsDownBL, 	28);
		customTileGraphics.Add( CustomTileGraphic.StairsDownBR, 	29);

		customTileGraphics.Add( CustomTileGraphic.SignPostTL, 	58);
		customTileGraphics.Add( CustomTileGraphic.SignPostTR, 	59);
		customTileGraphics.Add( CustomTileGraphic.SignPostBL, 	48);
		customTileGraphics.Add( CustomTileGraphic.SignPostBR, 	49);
	}
}
