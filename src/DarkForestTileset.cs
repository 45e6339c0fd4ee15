/// <summary>
/// The tileset sheet is 9 tiles wide, so a tile index is row*9+col; for example, 13 is row 1,
/// column 4. Where several patterns of a level match, the one with the most constrained slots
/// wins, the earlier listed on a tie.
/// </summary>
public class DarkForestTileset : Tileset
{
	/// <summary>
	/// Builds the tileset in one pass. Each pattern gets a sprite level, nine slot flags and its
	/// candidate tiles, then joins tilePatterns; the patterns built as tilePattern2 join
	/// optionalTilePatterns instead, and the last block maps special graphics to fixed tiles. Slots
	/// are counted here in argument order: the fifth is the cell's own centre flag, and All leaves
	/// a slot free. Moving a pattern within tilePatterns can change which one wins a tie.
	/// </summary>
	public DarkForestTileset()
		: base("textures/Tilesets/darkForestTileset", 9, 13)
	{
		// Plain floor needs only a Passable centre, so it is the fallback at its level. Its four
		// variants are row 0, columns 0 to 3, and any floor pattern with more constrained slots
		// that also matches beats it.
		TilePattern tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(0);
		tilePattern.AddTile(1);
		tilePattern.AddTile(2);
		tilePattern.AddTile(3);
		tilePatterns.Add(tilePattern);
		// Flyable floor uses row 0, columns 4 and 5. The Flyable pattern for tile 66 further down
		// constrains four slots, so it outranks this one wherever both match.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(4);
		tilePattern.AddTile(5);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		// This is the generic wall fill with twelve variants. It asks only for a wall centre, so
		// any edge, corner or inner-corner wall pattern below that matches wins over it.
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		// The twelve variants fill a block of rows 1 to 4 and columns 4 to 6: 13 is row 1, column
		// 4; 24 is row 2, column 6; 42 is row 4, column 6.
		tilePattern.AddTile(13);
		tilePattern.AddTile(14);
		tilePattern.AddTile(15);
		tilePattern.AddTile(22);
		tilePattern.AddTile(23);
		tilePattern.AddTile(24);
		tilePattern.AddTile(31);
		tilePattern.AddTile(32);
		tilePattern.AddTile(33);
		tilePattern.AddTile(40);
		tilePattern.AddTile(41);
		tilePattern.AddTile(42);
		tilePatterns.Add(tilePattern);
		// Two-slot walls, tiles 9 to 12 in row 1, columns 0 to 3, need the centre plus NEBlocker
		// in one slot: slot 8, 2, 4 and 6 in that order. A cell that meets two of them, say with
		// NEBlocker in both slot 2 and slot 8, gets tile 9, because the counts tie at two and 9 is
		// listed first.
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(9);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(10);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(11);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(12);
		tilePatterns.Add(tilePattern);
		// Three-slot walls, tiles 27 to 30 in row 3, need Passable in two slots: 2 and 6, then 6
		// and 8, 4 and 8, and 2 and 4. With three constraints they beat the generic fill and the
		// two-slot walls wherever those also match.
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(27);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Passable, GridFlags.All, GridFlags.Passable, GridFlags.All);
		tilePattern.AddTile(28);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All);
		tilePattern.AddTile(29);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.Passable, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(30);
		tilePatterns.Add(tilePattern);
		// Four-slot walls, tiles 36 to 39 in row 4, pair two Destructible slots with one NEBlocker
		// slot. Tile 36 uses 6 and 8 with 9, 37 uses 4 and 8 with 7, 38 uses 2 and 4 with 1, and
		// 39 uses 2 and 6 with 3. No other wall pattern constrains four slots, so one of these
		// wins whenever it matches.
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker);
		tilePattern.AddTile(36);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(37);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(38);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(39);
		tilePatterns.Add(tilePattern);
		// These floor-level patterns take a DestructibleLeftPost centre and reuse the wall slot
		// positions, with NEBlockerWindow as the neighbour flag: tiles 45 to 48 in row 5 use slots
		// 8, 2, 4 and 6, like tiles 9 to 12. Unlike the wall set, none of them constrains the
		// centre alone.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All);
		tilePattern.AddTile(45);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(46);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(47);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(48);
		tilePatterns.Add(tilePattern);
		// The three-slot versions, tiles 54 to 57 in row 6, want NEBlockerWindow in two slots,
		// with the same pairs as wall tiles 27 to 30: 2 and 6, 6 and 8, 4 and 8, 2 and 4.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(54);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All);
		tilePattern.AddTile(55);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All);
		tilePattern.AddTile(56);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(57);
		tilePatterns.Add(tilePattern);
		// The four-slot versions sit in row 7. Tiles 63, 64 and 65 put DestructibleLeftPost in two
		// slots and NEBlockerWindow in a third, in the positions of wall tiles 39, 36 and 37; for
		// example, 64 uses 6 and 8 with 9, like tile 36.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.NEBlockerWindow, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(63);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.NEBlockerWindow);
		tilePattern.AddTile(64);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.DestructibleLeftPost, GridFlags.DestructibleLeftPost, GridFlags.All, GridFlags.NEBlockerWindow, GridFlags.DestructibleLeftPost, GridFlags.All);
		tilePattern.AddTile(65);
		tilePatterns.Add(tilePattern);
		// Tile 66 takes the remaining four-slot shape, that of wall tile 38 with slots 1, 2 and 4.
		// Its centre and slots 2 and 4 ask for Flyable, so it refines the Flyable floor rather
		// than the left-post set.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.NEBlockerWindow, GridFlags.Flyable, GridFlags.All, GridFlags.Flyable, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(66);
		tilePatterns.Add(tilePattern);
		// Fence entry constrains only the centre and draws its five variants from two rows: 72 to
		// 74 are row 8, columns 0 to 2, then 21 is row 2, column 3 and 18 is row 2, column 0.
		tilePattern = new TilePattern(this, SpriteLevel.Floor);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.FenceTallEntry, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(72);
		tilePattern.AddTile(73);
		tilePattern.AddTile(74);
		tilePattern.AddTile(21);
		tilePattern.AddTile(18);
		tilePatterns.Add(tilePattern);
		// Effects-level patterns mostly constrain the centre and slots 2, 4, 6 and 8, each of
		// those four as Destructible or NEBlocker. With an NEBlocker centre, each single
		// Destructible slot has a tile: 58 for slot 6, 60 for 4, 50 for 2 and 68 for 8. Each pair
		// has a tile as well, and 43 covers three slots. Tiles 58 to 62 and 67 to 71 fill rows 6
		// and 7 from column 4, so 58 is row 6, column 4.
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(58);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(60);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(50);
		tilePatterns.Add(tilePattern);
		// The four-slot effects patterns put Destructible in an odd-numbered slot other than the
		// centre: slot 3 for 49, 1 for 51, 7 for 69 and 9 for 67. Each also has NEBlocker in two
		// slots: 2 and 6, 2 and 4, 4 and 8, and 6 and 8. Any five-slot effects pattern that also
		// matches outranks them.
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(49);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(51);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(69);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.Destructible);
		tilePattern.AddTile(67);
		tilePatterns.Add(tilePattern);
		// These are the six Destructible pairs: 2 and 4 give 76, 2 and 6 give 77, 6 and 8 give 78,
		// 4 and 8 give 79. Further down, 4 and 6 give 70, and 2 and 8 give 61. Tiles 76 to 79 are
		// row 8, columns 4 to 7.
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(76);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(77);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(78);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(79);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(68);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(70);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(61);
		tilePatterns.Add(tilePattern);
		// With an N centre, the patterns need Destructible in three or four of slots 2, 4, 6 and
		// 8. Tile 59 wants all four, while 52, 62 and 71 want three, with NEBlocker in slot 8, 6
		// and 2 respectively.
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.N, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(59);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Wall);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern.AddTile(59);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.N, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.All);
		tilePattern.AddTile(52);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.N, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(62);
		tilePatterns.Add(tilePattern);
		// Tile 43, row 4, column 7, is the one three-slot case kept on an NEBlocker centre:
		// Destructible in slots 2, 6 and 8, with NEBlocker in slot 4.
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.NEBlocker, GridFlags.NEBlocker, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(43);
		tilePatterns.Add(tilePattern);
		tilePattern = new TilePattern(this, SpriteLevel.Effects);
		tilePattern.SetFlagPattern(GridFlags.All, GridFlags.NEBlocker, GridFlags.All, GridFlags.Destructible, GridFlags.N, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.All);
		tilePattern.AddTile(71);
		tilePatterns.Add(tilePattern);
		// Optional patterns go into optionalTilePatterns rather than tilePatterns, all with
		// SetEffectFlag set. Each takes two extra numbers after its sprite level, here 22 and 46.
		// Most want a Passable_Effect centre, and those draw their tiles from rows 8 to 10, so 83
		// is row 9, column 2 and 92 is row 10, column 2.
		TilePattern tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 22, 46);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable_Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(83);
		tilePattern2.AddTile(92);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 45, 63);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable_Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(82);
		tilePattern2.AddTile(91);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 40, 62);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable_Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(75);
		tilePattern2.AddTile(84);
		tilePattern2.AddTile(93);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		// Two optional patterns add one neighbour constraint: Passable_EffectN in slot 4 for tile
		// 81 here, and in slot 6 for tile 90 next.
		tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 16, 41);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable_EffectN, GridFlags.Passable_Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(81);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 24, 33);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable_Effect, GridFlags.Passable_EffectN, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(90);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		// Tile 20 is added twice and 19 once, so 20 fills two of the three entries; this is the
		// only optional pattern with a Flyable_Effect centre.
		tilePattern2 = new TilePattern(this, SpriteLevel.Floor, 50, 61);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable_Effect, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(20);
		tilePattern2.AddTile(19);
		tilePattern2.AddTile(20);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		// The one optional wall-level pattern constrains only a Destructible centre, with tiles 85
		// and 86 in row 9, columns 4 and 5.
		tilePattern2 = new TilePattern(this, SpriteLevel.Wall, 60, 85);
		tilePattern2.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		tilePattern2.AddTile(85);
		tilePattern2.AddTile(86);
		tilePattern2.SetEffectFlag = true;
		optionalTilePatterns.Add(tilePattern2);
		// Single-tile graphics run down column 7: stairs up is 7 (row 0), stairs down 16 (row 1),
		// signpost 25 (row 2) and altar plinth 34 (row 3).
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 7);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 16);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 25);
		customTileGraphics.Add(CustomTileGraphic.AltarPlinth, 34);
		// Each four-part graphic is a 2 by 2 block in rows 11 and 12, with the TL and TR parts in
		// row 12 and BL and BR in row 11. Stairs up takes columns 4 and 5, so 112 is row 12,
		// column 4 and 103 is row 11, column 4.
		customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 112);
		customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 113);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 103);
		customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 104);
		// Stairs down take columns 2 and 3 of the same rows: 110 and 111 in row 12, 101 and 102 in
		// row 11.
		customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 110);
		customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 111);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 101);
		customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 102);
		// Signposts take columns 0 and 1: 108 and 109 in row 12, 99 and 100 in row 11. The highest
		// index used, 113, is row 12, column 5.
		customTileGraphics.Add(CustomTileGraphic.SignPostTL, 108);
		customTileGraphics.Add(CustomTileGraphic.SignPostTR, 109);
		customTileGraphics.Add(CustomTileGraphic.SignPostBL, 99);
		customTileGraphics.Add(CustomTileGraphic.SignPostBR, 100);
	}
}
