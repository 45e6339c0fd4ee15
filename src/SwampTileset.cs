/// <summary>
/// Defines the swamp tileset entirely in its constructor by filling three inherited collections.
/// Each TilePattern is tied to this tileset and to a floor or wall sprite level. It gets a
/// nine-cell flag mask around a grid cell, then one or more tile indices. Regular patterns go to
/// tilePatterns. Those built with two extra numbers also set SetEffectFlag and go to
/// optionalTilePatterns. customTileGraphics then maps each CustomTileGraphic value, including
/// four-piece versions of stairs and the sign post, to a fixed tile index.
/// </summary>
public class SwampTileset : Tileset
{
	/// <summary>
	/// The base call receives the texture path and two numbers. Every tile index used below lies
	/// between 0 and 101.
	/// </summary>
	public SwampTileset() : base("textures/Tilesets/swampTileset", 8, 13)
	{		
		//Floor
		TilePattern floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The nine arguments are laid out as three rows of three around a cell, and the fifth is
		// the cell itself. Here only that centre is constrained, to Passable, and every neighbour
		// is All.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		// Four tile indices share this one pattern, while most patterns below hold a single index.
		floorPattern.AddTile(0);
		floorPattern.AddTile(1);
		floorPattern.AddTile(2);
		floorPattern.AddTile(3);
		tilePatterns.Add(floorPattern);
		
		//Flyable Floor Patterns
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Same shape as the Passable floor but with a Flyable centre, holding tiles 4 and 5.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Flyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(4);
		floorPattern.AddTile(5);
		tilePatterns.Add(floorPattern);
		
		// 1 wall tiles with 1 exposed edge:
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Centre, top, left and bottom are NotPassable and only the right neighbour is
		// Destructible. The diagonals are All.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(52);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Mirror of the previous pattern: the single Destructible neighbour is on the left, giving
		// tile 54.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(54);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Here the single Destructible neighbour is the top one, with left, centre, right and
		// bottom NotPassable.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(45);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Here the top-right diagonal is Destructible with the top and right neighbours NotPassable,
		// so this covers the inner corner for that side.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(44);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Inner corner for the bottom-left: that diagonal is Destructible while left and bottom
		// are NotPassable, and the top row is unconstrained.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.All,
									GridFlags.Destructible, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(62);		
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Two adjacent Destructible sides, top and left, with right and bottom NotPassable around
		// a NotPassable centre.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(68);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Inner corner for the top-left diagonal, with top and left NotPassable and the bottom row
		// left as All.
		floorPattern.SetFlagPattern(GridFlags.Destructible, GridFlags.NotPassable, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(46);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Right and bottom are Destructible, while top, left and centre are NotPassable.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(70);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Left and bottom are Destructible, while top, right and centre are NotPassable.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.Destructible, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(71);		
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Top and right are Destructible, while left and bottom are NotPassable. The patterns for
		// tiles 68, 70, 71 and 69 cover the four pairs of adjacent sides.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(69);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Opposite sides left and right are Destructible with top and bottom NotPassable. The
		// pattern for tile 55 is the top-and-bottom counterpart.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.Destructible, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(63);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The centre is Passable rather than NotPassable here, and all four orthogonal neighbours
		// are Destructible.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Passable, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(53);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Tile 53 is added a second time in a broader pattern that asks only for a Destructible
		// centre. The wall level has a matching centre-only pattern holding tiles 12 to 14, so
		// such a cell has a floor and a wall candidate.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(53);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Top and bottom are Destructible, while left, right and centre are NotPassable.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(55);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Passable centre with Destructible top, left and right and a NotPassable cell below.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Passable, GridFlags.Destructible,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(47);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Only the bottom neighbour is Destructible; top, left, right and centre are NotPassable.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(61);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Passable centre with Destructible top, left and bottom and a NotPassable right
		// neighbour.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Passable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(28);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// NotPassable centre with Destructible top, right and bottom and a NotPassable left
		// neighbour.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.NotPassable, GridFlags.NotPassable, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(39);		
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Passable centre with Destructible left, right and bottom and a NotPassable top
		// neighbour.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.Destructible, GridFlags.Passable, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.All);
		floorPattern.AddTile(36);		
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Inner corner for the bottom-right diagonal, with right and bottom NotPassable. The top
		// row and the left cell are unconstrained.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable, GridFlags.NotPassable,
									GridFlags.All, GridFlags.NotPassable, GridFlags.Destructible);
		floorPattern.AddTile(60);		
		tilePatterns.Add(floorPattern);		

		//Wall
		TilePattern wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Every wall-level pattern in this constructor requires a Destructible centre. This one
		// constrains nothing else and holds tiles 12, 13 and 14.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(12);
		wallPattern.AddTile(13);
		wallPattern.AddTile(14);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Adds a single neighbour condition: a NotPassable cell below gives tile 8.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable, GridFlags.All);
		wallPattern.AddTile(8);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A NotPassable cell above gives tile 9.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(9);				
		tilePatterns.Add(wallPattern);		

		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A NotPassable cell on the left gives tile 10.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(10);
		tilePatterns.Add(wallPattern);		
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A NotPassable cell on the right gives tile 11, completing the four single-side variants.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(11);
		tilePatterns.Add(wallPattern);	
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Two adjacent Passable sides, top and right, give tile 24.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(24);
		tilePatterns.Add(wallPattern);	

		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Passable right and bottom give tile 25.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.Passable,
									GridFlags.All, GridFlags.Passable, GridFlags.All);
		wallPattern.AddTile(25);
		tilePatterns.Add(wallPattern);	
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Passable left and bottom give tile 26.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.Passable, GridFlags.All);
		wallPattern.AddTile(26);
		tilePatterns.Add(wallPattern);	

		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Passable top and left give tile 27, completing the four corner pairs.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All,
									GridFlags.Passable, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(27);
		tilePatterns.Add(wallPattern);			
		
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Right and bottom are Destructible like the centre, and a NotPassable bottom-right
		// diagonal gives tile 32.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable);
		wallPattern.AddTile(32);
		tilePatterns.Add(wallPattern);

		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// Mirrored on the bottom-left: left and bottom Destructible with a NotPassable diagonal
		// give tile 33.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
									GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All);
		wallPattern.AddTile(33);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A NotPassable top-left diagonal with Destructible top and left gives tile 34.
		wallPattern.SetFlagPattern(GridFlags.NotPassable, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(34);		
		tilePatterns.Add(wallPattern);

		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A NotPassable top-right diagonal with Destructible top and right gives tile 35.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.NotPassable,
									GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(35);
		tilePatterns.Add(wallPattern);

		//Combination Patterns
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Each combined cell is the bitwise OR of Passable and NotPassable, one mask carrying both
		// flags. It is the same value in either written order. Here the centre and the cell below
		// carry it.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable|GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.Passable|GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(40);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The combined mask is on the centre and the top cell, giving tile 41.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(41);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The combined mask is on the centre and the left cell, giving tile 42.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Passable | GridFlags.NotPassable, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(42);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The combined mask is on the centre and the right cell, giving tile 43.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.Passable | GridFlags.NotPassable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(43);		
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Three cells carry the mask: top, centre and right, giving tile 48.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.Passable | GridFlags.NotPassable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(48);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Centre, right and bottom carry the mask, giving tile 49.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.Passable | GridFlags.NotPassable,
									GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(49);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Left, centre and bottom carry the mask, giving tile 50.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Passable | GridFlags.NotPassable, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All);
		floorPattern.AddTile(50);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Top, left and centre carry the mask, giving tile 51.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.Passable | GridFlags.NotPassable, GridFlags.All,
									GridFlags.Passable | GridFlags.NotPassable, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(51);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// A 2x2 block of top, top-right, centre and right carries the mask, giving tile 56.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.Passable | GridFlags.NotPassable,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.NotPassable | GridFlags.Passable,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(56);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// A 2x2 block towards the bottom-right carries the mask, giving tile 57.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.NotPassable | GridFlags.Passable,
									GridFlags.All, GridFlags.NotPassable | GridFlags.Passable, GridFlags.Passable | GridFlags.NotPassable);
		floorPattern.AddTile(57);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// A 2x2 block towards the bottom-left carries the mask, giving tile 58.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.NotPassable | GridFlags.Passable, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All,
									GridFlags.Passable | GridFlags.NotPassable, GridFlags.NotPassable | GridFlags.Passable, GridFlags.All);
		floorPattern.AddTile(58);
		tilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// Top, left and centre must be Flyable, and the top-left diagonal takes the combined
		// Passable and NotPassable mask, giving tile 59.
		floorPattern.SetFlagPattern(GridFlags.Passable | GridFlags.NotPassable, GridFlags.Flyable, GridFlags.All,
									GridFlags.Flyable, GridFlags.Flyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(59);
		tilePatterns.Add(floorPattern);

		floorPattern = new TilePattern(this, SpriteLevel.Floor);
		// The centre mask joins NotPassable and NotFlyable, and three tile indices share this
		// pattern.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassable | GridFlags.NotFlyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(64);
		floorPattern.AddTile(65);
		floorPattern.AddTile(66);
		tilePatterns.Add(floorPattern);

		//Combination-type patterns with more destructible flags
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// A Destructible 2x2 block up and to the right of the centre gives tile 21.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(21);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// The same block up and to the left gives tile 22.
		wallPattern.SetFlagPattern(GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(22);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// The block down and to the right gives tile 29.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.Destructible,
									GridFlags.All, GridFlags.Destructible, GridFlags.Destructible);
		wallPattern.AddTile(29);
		tilePatterns.Add(wallPattern);
		
		wallPattern = new TilePattern(this, SpriteLevel.Wall);
		// The block down and to the left gives tile 30.
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.Destructible, GridFlags.Destructible, GridFlags.All,
									GridFlags.Destructible, GridFlags.Destructible, GridFlags.All);
		wallPattern.AddTile(30);
		tilePatterns.Add(wallPattern);

		//Optional tile patterns
		floorPattern = new TilePattern(this, SpriteLevel.Floor, 35, 50);
		// Optional patterns take two extra constructor numbers and go to optionalTilePatterns
		// instead of tilePatterns, and all five set SetEffectFlag. This one needs a NotFlyable
		// centre.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotFlyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(67); //Trap
		floorPattern.AddTile(20); //Altar
		floorPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(floorPattern);
		
		// The crate tiles use the number pair 60 and 90 with the same NotFlyable centre.
		floorPattern = new TilePattern(this, SpriteLevel.Floor, 60, 90);
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotFlyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(16); //Weapon Crate
		floorPattern.AddTile(17); //Armor Crate
		floorPattern.AddTile(18); //Potion Crate
		floorPattern.AddTile(19); //Glyph Crate
		floorPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(floorPattern);

		// This is the only optional wall pattern. Like every wall pattern here it needs a
		// Destructible centre, and it carries six decoration tiles.
		wallPattern = new TilePattern(this, SpriteLevel.Wall, 50, 90);
		wallPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.Destructible, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		wallPattern.AddTile(72); //Skull - main
		wallPattern.AddTile(73); //Skull - lips
		wallPattern.AddTile(74); //Wood - chewed
		wallPattern.AddTile(75); //Wood - broken
		wallPattern.AddTile(76); //Wood - chewed and broken
		wallPattern.AddTile(77); //Skull - riddled
		wallPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(wallPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor, 25, 45);
		// Same NotFlyable centre as the crate pattern, holding the coloured skull and cross tiles.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotFlyable, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(80); //Skull - blue
		floorPattern.AddTile(81); //Cross - blue
		floorPattern.AddTile(82); //Skull - yellow
		floorPattern.AddTile(83); //Cross - yellow
		floorPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(floorPattern);
		
		floorPattern = new TilePattern(this, SpriteLevel.Floor, 30, 45);
		// The centre must be NotPassableFromAbove, a flag that no other pattern in this
		// constructor uses.
		floorPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All,
									GridFlags.All, GridFlags.NotPassableFromAbove, GridFlags.All,
									GridFlags.All, GridFlags.All, GridFlags.All);
		floorPattern.AddTile(84); //Bed - Left
		floorPattern.AddTile(85); //Bed - Right
		floorPattern.AddTile(86); //Bed - Containing a key
		floorPattern.AddTile(78); //Bones
		floorPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(floorPattern);

		//Custom Tiles
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
		// The single-tile stairs, sign post and altar plinth use indices 7, 15, 23 and 31, each
		// eight apart.
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 15);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 23);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 31);
		
		//Multi-tile Custom Tiles
		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 96);
		// In each four-piece set, the top pieces sit eight indices above the bottom pieces: stairs
		// up 96 and 97 over 88 and 89. Stairs down and the sign post follow the same offset.
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 97);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 88);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 89);

		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 98);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 99);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 90);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 91);

		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 100);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 101);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 92);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 93);
	}
}
