/*
 * Plays through a dungeon run via the Play helper. Each test logs in under the shared user and
 * enters a dungeon with a race and class. It then clicks cells, drags the mouse or queues events,
 * and advances frames before checking the grid, player, inventory and handlers. Local helpers
 * count revealed cells, find empty revealed neighbours and read click points out of the screen's
 * text dump. NoCrash checks the carrier's Crashed flag and shows the screen dump on failure.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Jobs inside a dungeon: entering, moving, fighting, pickups, glyphs and shops.</summary>
public class DungeonTests
{
	const string User = "dtests@mail";


	/// <summary>
	/// The normal entry is StartingDungeon01 as a human fighter.
	/// </summary>
	static void EnterNormalDungeon()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
	}

	static int Revealed()
	{
		int n = 0;
		// This scans the whole grid, all xBlocks by yBlocks cells, every time it is called.
		for (int x = 0; x < Play.Grid.xBlocks; x++) for (int y = 0; y < Play.Grid.yBlocks; y++) if (Play.Grid.IsRevealed(x, y)) n++;
		return n;
	}

	/// <summary>A revealed neighbour of the player that holds nothing; the n-th one found.</summary>
	static GridPos FreeNeighbour(int n = 0)
	{
		// The scan runs dx in the outer loop and dy in the inner one, so the cells are visited
		// column by column from (-1,-1).
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
		{
			int x = Play.Player.GridPosX + dx, y = Play.Player.GridPosY + dy;
			// The n-- test comes last in the condition, so it only counts down on cells that pass
			// every other check. With n = 1, the second qualifying cell is returned. When fewer
			// qualify, the result is null.
			if ((dx != 0 || dy != 0) && Play.Grid.IsRevealed(x, y) && Play.Grid.IsClear(x, y) && !Play.Grid.HasPickups(x, y) && n-- == 0) return new GridPos(x, y);
		}
		return null;
	}

	/// <summary>The click point of the nearest clickable that shows the text key.</summary>
	static Vector2 PointOf(string key)
	{
		foreach (string line in Play.Screen().Split('\n'))
		{
			// A line matches when it has a click point and then a quoted text starting with the
			// escaped key. The first matching line in dump order wins.
			Match m = Regex.Match(line, @"click (\d+),(\d+) .*texts .*""" + Regex.Escape(key));
			if (m.Success) return new Vector2(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		}
		// The whole screen goes into the message, so a failure shows what was actually displayed.
		throw new Exception(key + " not on screen:\n" + Play.Screen());
	}

	static void ClickOn(string key)
	{
		Vector2 p = PointOf(key);
		Play.Click(p.x, p.y);
	}

	/// <summary>Clicks the leftmost tab under the side panel, the inventory.</summary>
	static void ShowInventory()
	{
		// Only the first element spanning from (600,0) to a bottom edge at 35 is used. If none
		// exists, int.Parse throws.
		Match m = Regex.Match(Play.Screen(), @"rect 600,0 - \d+,35 click (\d+),(\d+)");
		Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
	}

	static void Drag(Vector2 from, Vector2 to)
	{
		// Move, press, move and release each get their own frames, so the game sees a press on the
		// source, a drag, and a release on the target as separate inputs.
		EngineHost.SetMousePosition(from.x, from.y);
		Play.Frames(1);
		EngineHost.SetMouseButton(0, true);
		Play.Frames(2);
		EngineHost.SetMousePosition(to.x, to.y);
		Play.Frames(2);
		EngineHost.SetMouseButton(0, false);
		Play.Frames(6);
	}

	static void NoCrash()
	{
		Assert.False(InfoCarrier.GetInfoCarrier().Crashed, Play.Screen());
	}

	[Fact]
	public void EnteringADungeonBuildsItAroundThePlayer()
	{
		EnterNormalDungeon();

		Assert.False(InfoCarrier.GetInfoCarrier().IsPuzzleDungeon);
		// The player must start on a passable cell.
		Assert.True(Play.Grid.terrain[Play.Player.GridPosX, Play.Player.GridPosY].IsPassable);
		// the player's 3x3 block is revealed and nothing else
		Assert.Equal(9, Revealed());
		// The side panel shows the race and class names together.
		Assert.Contains("RaceName_Human ClassName_Fighter", Play.Screen());
	}

	[Fact]
	public void PuzzleAndTutorialDungeonsBringTheirOwnRules()
	{
		Play.StartLoggedIn(User);
		PuzzleBase puzzle = new StartPuzzle01();
		// The puzzle supplies its own dungeon, race and class, which are passed straight through.
		Play.EnterDungeon(puzzle.Dungeon, puzzle.RaceChoice, puzzle.ClassChoice, true);
		Assert.True(InfoCarrier.GetInfoCarrier().IsPuzzleDungeon);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(BasePuzzleHandler)));

		// the first tutorial fills its void with floaters and greets the player
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		// The first tutorial always places the player at (4,10).
		Assert.Equal((4, 10), (Play.Player.GridPosX, Play.Player.GridPosY));
		Assert.Contains("DungeonTutorial_Sign000", Play.Screen());
		Assert.Null(Play.Player.Inventory.GetItemByType(typeof(HealthPotionItem)));
	}

	[Fact]
	public void ClickingANeighbourMovesThePlayerAndRevealsCells()
	{
		EnterNormalDungeon();
		GridPos target = FreeNeighbour();
		int before = Revealed();

		Play.ClickCell(target);

		NoCrash();
		Assert.Equal((target.x, target.y), (Play.Player.GridPosX, Play.Player.GridPosY));
		// Moving must reveal at least one new cell, and every in-grid cell of the 3x3 around the
		// target must then be revealed.
		Assert.True(Revealed() > before);
		for (int x = target.x - 1; x <= target.x + 1; x++)
			for (int y = target.y - 1; y <= target.y + 1; y++)
				if (Play.Grid.InBounds(new GridPos(x, y))) Assert.True(Play.Grid.IsRevealed(x, y), x + "," + y);
	}

	[Fact]
	public void ClicksOnHiddenCellsOrRightClicksDoNotMove()
	{
		EnterNormalDungeon();
		GridPos start = new GridPos(Play.Player.GridPosX, Play.Player.GridPosY);
		GridPos hidden = null;
		// This takes the first hidden cell in an x-major scan of the grid.
		for (int x = 0; x < Play.Grid.xBlocks && hidden == null; x++)
			for (int y = 0; y < Play.Grid.yBlocks && hidden == null; y++)
				if (!Play.Grid.IsRevealed(x, y)) hidden = new GridPos(x, y);

		// A click on a hidden cell neither moves the player nor reveals that cell.
		Play.ClickCell(hidden);
		Assert.Equal((start.x, start.y), (Play.Player.GridPosX, Play.Player.GridPosY));
		Assert.False(Play.Grid.IsRevealed(hidden.x, hidden.y));

		// Button 1 is the right mouse button in Unity's numbering, and it must not move the player
		// either.
		Play.ClickCell(FreeNeighbour(), 1);
		Assert.Equal((start.x, start.y), (Play.Player.GridPosX, Play.Player.GridPosY));
		NoCrash();
	}

	[Fact]
	public void AttackingKillsEnemiesForExperienceAndLevelsUp()
	{
		EnterNormalDungeon();
		Assert.Equal(1, Play.Player.Level);
		// The threshold is recorded now to show that it grows once the level rises.
		int needed = Play.Player.ExpNextLevel;

		// There are at most four kills, and the loop stops as soon as the player reaches level 2.
		for (int kill = 0; Play.Player.Level == 1 && kill < 4; kill++)
		{
			GridPos at = Play.OpenNeighbour();
			EnemyBase enemy = Play.Spawn(typeof(MeatMan), 1, at);
			int xp = Play.Player.TotalExperience;

			// the first click selects the enemy (if hovering has not), each further one attacks
			for (int i = 0; i < 8 && Play.Grid.GetEnemy(at.x, at.y) == enemy; i++) { Play.ClickCell(at); Play.Frames(10); }

			Assert.Null(Play.Grid.GetEnemy(at.x, at.y));
			// A kill that levels up is accepted even if TotalExperience did not rise.
			Assert.True(Play.Player.TotalExperience > xp || Play.Player.Level > 1, "no experience");
			Assert.True(Play.Player.Health > 0);
		}
		Play.Frames(10);

		NoCrash();
		Assert.Equal(2, Play.Player.Level);
		Assert.True(Play.Player.ExpNextLevel > needed);
	}

	/// <summary>The goat tower holds back stairs and every fifth guardian kill restores one; kills past the held-back stairs go on without a crash.</summary>
	[Fact]
	public void GoatTowerGuardianKillsPastTheHeldBackStairsDoNotCrash()
	{
		EnterNormalDungeon();
		EventManager.AddHandler(new GoatTowerHandler(1));
		Play.Frames(3);
		// Five spawned MeatMen are killed one after another with the handler in place.
		for (int kill = 0; kill < 5; kill++) Play.Kill(Play.Spawn(typeof(MeatMan), 9));
		NoCrash();
	}

	/// <summary>With Mystera chosen at the church, each enemy that spawns gets her magic resistance.</summary>
	[Fact]
	public void MysteraChosenAtTheChurchGivesSpawnedEnemiesMagicResistance()
	{
		EnterNormalDungeon();
		EventManager.AddHandler(new MysteraResistHandler());
		Play.Frames(3);
		EnemyBase enemy = Play.Spawn(typeof(MeatMan), 1);
		Assert.NotNull(enemy);
		// The effect is checked on a MeatMan spawned after the handler was added.
		Assert.True(enemy.Effects.CheckEffect(typeof(MagicResistEffect)), "no magic resistance");
		NoCrash();
	}

	[Fact]
	public void SteppingOnGoldTakesItAndItemsGoToTheInventory()
	{
		EnterNormalDungeon();
		int gold = Play.Player.Gold;
		GridPos at = FreeNeighbour();
		// The 7 gold is placed on an empty revealed neighbour, and moving there must pick it all
		// up.
		EventManager.AddEvent(new GoldSpawnEvent(Play.Grid, at, 7));
		Play.Frames(3);

		Play.ClickCell(at);
		Assert.Equal(gold + 7, Play.Player.Gold);
		Assert.False(Play.Grid.HasPickups(at.x, at.y));

		// an item dropped where the player stands is picked up with a double click on that cell
		EventManager.AddEvent(new ItemSpawnEvent(Play.Grid, at, new FireballGlyph()));
		Play.Frames(3);
		Assert.True(Play.Grid.HasPickups(at.x, at.y));
		Play.ClickCell(at);
		// The two clicks on the same cell make the double click that picks the item up.
		Play.ClickCell(at);
		NoCrash();
		Assert.NotNull(Play.Player.Inventory.GetItemByType(typeof(FireballGlyph)));
		Assert.Contains("InvItemName_FireballGlyph", Play.Screen());

		// a chest past the tenth, dropped where the player stands and opened from its panel, shows its own result
		EventManager.AddEvent(new ChestSpawnEvent(Play.Grid, at, 10));
		Play.Frames(3);
		Play.ClickCell(at);
		Play.ClickCell(at);
		// The chest is opened from its panel's button text.
		Play.ClickText("UI_ChestButton");
		NoCrash();
		Assert.Contains("\"UI_ChestResult10\"", Play.Screen());
	}

	/// <summary>Pressing on the player, dragging off it and releasing on the radial menu's potion drinks one charge.</summary>
	[Fact]
	public void RadialMenuDragDrinksOnePotionCharge()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new HealthPotionItem()));
		EventManager.AddEvent(new PlayerNonCombatDamageEvent(Play.Player, 5, false));
		Play.Frames(10);
		int charges = Play.Player.Inventory.GetItemByType(typeof(HealthPotionItem)).Charges;
		Vector3 g = Play.Grid.transform.position;
		GridPos off = FreeNeighbour();
		// The mouse is put on a cell's centre: grid position plus cell index plus 0.5, scaled by
		// 30, with the small offsets as given. For example, with a grid at x 0 and the player at
		// column 4, this gives 30 * 4.5 - 0.2 = 134.8.
		EngineHost.SetMousePosition(30f * (g.x + Play.Player.GridPosX + 0.5f) - 0.2f, 30f * (g.y + Play.Player.GridPosY + 0.5f) + 0.9f);
		Play.Frames(2);
		EngineHost.SetMouseButton(0, true);
		Play.Frames(2);
		EngineHost.SetMousePosition(30f * (g.x + off.x + 0.5f) - 0.2f, 30f * (g.y + off.y + 0.5f) + 0.9f);
		Play.Frames(3);
		// This takes the click point on the line after the first "clickable" line, which is the
		// radial menu's entry.
		Match m = Regex.Match(Play.Screen(), @"clickable.*\n.*click (\d+),(\d+)");
		// The radial handler must be active while the button is still held.
		Assert.NotNull(EventManager.GetHandlerByType(typeof(RadialSelectionHandler)));
		EngineHost.SetMousePosition(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		Play.Frames(3);
		// Releasing over the entry drinks from the stack.
		EngineHost.SetMouseButton(0, false);
		Play.Frames(10);
		NoCrash();
		InventoryItem potion = Play.Player.Inventory.GetItemByType(typeof(HealthPotionItem));
		// Exactly one charge is used out of the two potions added.
		Assert.True(potion != null && potion.Charges == charges - 1, "charges left: " + (potion == null ? 0 : potion.Charges));
	}

	[Fact]
	public void PotionsHealAndConvertingAnItemGivesPoints()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new ManaPotionItem()));
		GridPos at = Play.OpenNeighbour();
		Play.Spawn(typeof(MeatMan), 1, at);
		Play.ClickCell(at);
		// Two clicks on the MeatMan make sure the player has fought it and taken damage.
		Play.ClickCell(at);
		int hurt = Play.Player.Health;
		Assert.True(hurt < Play.Player.HealthMax, "player not hurt");

		ShowInventory();
		ClickOn("InvItemName_HealthPotion");
		Assert.True(Play.Player.Health > hurt, "potion did not heal");
		// The single health potion is used up by drinking it.
		Assert.Null(Play.Player.Inventory.GetItemByType(typeof(HealthPotionItem)));

		int points = Play.Player.ConversionAmount;
		Play.Frames(20);
		// The mana potion is dragged to a fixed screen point on the panel, which converts it into
		// points.
		Drag(PointOf("InvItemName_ManaPotion"), new Vector2(772, 52));
		NoCrash();
		Assert.True(Play.Player.Inventory.GetItemByType(typeof(ManaPotionItem)) == null, Play.Screen());
		Assert.True(Play.Player.ConversionAmount > points, "no conversion points");
	}

	/// <summary>A follow-up anim that is also a child of its root is animated once the root ends, so its events fire.</summary>
	[Fact]
	public void AChildAnimFiredAtTheEndOfItsTreeFiresItsEvents()
	{
		EnterNormalDungeon();
		int gold = Play.Player.Gold;
		AnimBase root = AnimBase.CreateNew();
		AnimBase next = AnimBase.CreateNew(false);
		// The next anim is both a child of the root and fired when the root ends. Its end event
		// pays the player 7 gold.
		root.AddChildAnim(next);
		root.AddEndFiringAnim(next);
		next.AddEndEvent(typeof(EarnGoldEvent), new object[] { Play.Player, 7 });
		Play.Frames(10);
		NoCrash();
		Assert.Equal(gold + 7, Play.Player.Gold);
	}

	[Fact]
	public void APotionDoesNotTakeAwayOverheal()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new HealthPotionItem()));
		// A quarter of the maximum is added on top of full health. For example, with a maximum of
		// 40, 10 more gives 50, which is above the maximum.
		EventManager.AddEvent(new PlayerHealthEvent(Play.Player, Play.Player.HealthMax / 4, true));
		Play.Frames(3);
		int over = Play.Player.Health;
		Assert.True(over > Play.Player.HealthMax, "not overhealed");

		ShowInventory();
		ClickOn("InvItemName_HealthPotion");
		NoCrash();
		Assert.Null(Play.Player.Inventory.GetItemByType(typeof(HealthPotionItem)));
		// Drinking must leave health exactly at the overhealed value.
		Assert.Equal(over, Play.Player.Health);
	}

	[Fact]
	public void DroppingTheNagaCauldronTakesItsPotionBonusAway()
	{
		EnterNormalDungeon();
		int power = Play.Player.HealthPotionPower;
		NagaCauldronItem cauldron = new NagaCauldronItem();
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, cauldron));
		Play.Frames(3);
		// A poison attempt with no source is what turns on the cauldron's +5.
		EventManager.AddEvent(new PlayerTryPoisonEvent(Play.Player, null));
		Play.Frames(3);
		Assert.Equal(power + 5, Play.Player.HealthPotionPower);

		EventManager.AddEvent(new InventoryRemoveItemEvent(Play.Player, cauldron));
		Play.Frames(3);
		NoCrash();
		// Removing the cauldron restores the potion power it started with.
		Assert.Equal(power, Play.Player.HealthPotionPower);
	}

	[Fact]
	public void TheFirstTutorialHallLeadsOnFootToItsQuestTrigger()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		// This flood-fills the four-neighbour passable cells from the player. IsPassable is
		// checked before indexing seen, so coordinates off the grid depend on IsPassable returning
		// false for them.
		bool[,] seen = new bool[Play.Grid.xBlocks, Play.Grid.yBlocks];
		var todo = new System.Collections.Generic.Queue<(int x, int y)>();
		todo.Enqueue((Play.Player.GridPosX, Play.Player.GridPosY));
		while (todo.Count > 0)
		{
			var (x, y) = todo.Dequeue();
			if (!Play.Grid.IsPassable(x, y) || seen[x, y]) continue;
			seen[x, y] = true;
			todo.Enqueue((x + 1, y)); todo.Enqueue((x - 1, y)); todo.Enqueue((x, y + 1)); todo.Enqueue((x, y - 1));
		}
		// The trigger cell (17,16) and the nook at (11,9) must both be reachable on foot.
		Assert.True(seen[17, 16], "the hall is cut before the quest trigger");
		Assert.True(seen[11, 9], "the nook that the script's third stage waits on is cut off");
	}

	[Fact]
	public void LevelsWhoseRoomsMayOverlapBuild()
	{
		EntersWithoutAnEngineException(new EasyGnomeDungeon());
	}

	[Fact]
	public void TheGoatTowerFindsRoomForAllItsPickups()
	{
		EntersWithoutAnEngineException(new TowerDungeon01());
	}

	/// <summary>Enters the dungeon and checks that building it logged no exception (the engine logs one thrown in Awake and goes on).</summary>
	static void EntersWithoutAnEngineException(DungeonBuilderBase dungeon)
	{
		Play.StartLoggedIn(User);
		var log = new System.Text.StringBuilder();
		// Every engine log line written while the dungeon is entered is collected. The sink is
		// cleared afterwards so later output does not land in this builder.
		EngineHost.LogSink = s => log.AppendLine(s);
		Play.EnterDungeon(dungeon, typeof(RaceHuman), typeof(ClassFighter));
		EngineHost.LogSink = null;
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void AnOpenAreaLevelWithoutOverlapStillGetsItsRooms()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new StandardDungeon2(), typeof(RaceHuman), typeof(ClassFighter));
		int walls = 0;
		// At least one wall cell must exist once the open-area level is built.
		for (int x = 0; x < Play.Grid.xBlocks; x++) for (int y = 0; y < Play.Grid.yBlocks; y++) if (Play.Grid.IsWall(x, y)) walls++;
		Assert.True(walls > 0, "no room was placed");
	}

	[Fact]
	public void DarkForestWallsBesideFloorGetEdgeOrCornerTiles()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new EasyBloodMageDungeon(), typeof(RaceHuman), typeof(ClassFighter));
		GridLevel g = Play.Grid;
		int edged = 0;
		// Only inner cells are visited, so x±1 and y±1 stay on the grid.
		for (int x = 1; x < g.xBlocks - 1; x++) for (int y = 1; y < g.yBlocks - 1; y++)
			if (g.IsWall(x, y) && (g.IsPassable(x - 1, y) || g.IsPassable(x + 1, y) || g.IsPassable(x, y - 1) || g.IsPassable(x, y + 1)))
				foreach (AppliedPattern p in g.terrain[x, y].appliedPatterns)
					if (p.pattern.Level == SpriteLevel.Wall && (p.tileNumber >= 9 && p.tileNumber <= 12 || p.tileNumber >= 27 && p.tileNumber <= 30)) edged++;
		Assert.True(edged > 0, "every wall beside floor got the generic fill");
	}

	[Fact]
	public void FireballGlyphSpendsManaAndFailsWithoutIt()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new FireballGlyph()));
		GridPos at = Play.OpenNeighbour();
		EnemyBase enemy = Play.Spawn(typeof(MeatMan), 3, at);
		Play.Frames(3);
		int mana = Play.Player.Mana, health = enemy.Health;

		ShowInventory();
		ClickOn("InvItemName_FireballGlyph");
		// Clicking the glyph swaps the plain click handler for the fireball one until it is cast.
		Assert.Equal(typeof(FireballClickHandler), EventManager.GetHandlerByType(typeof(ClickHandler)).GetType());
		Play.ClickCell(at);
		NoCrash();
		// The cast on the enemy's cell costs 6 mana.
		Assert.Equal(mana - 6, Play.Player.Mana);
		Assert.True(enemy.Health < health, "fireball did no damage");

		// the second cast costs more mana than is left: the glyph does not load
		mana = Play.Player.Mana;
		ShowInventory();
		ClickOn("InvItemName_FireballGlyph");
		Assert.Equal(mana, Play.Player.Mana);
		// Because the glyph did not load, the plain click handler stays in place.
		Assert.Equal(typeof(ClickHandler), EventManager.GetHandlerByType(typeof(ClickHandler)).GetType());
		NoCrash();
	}

	[Fact]
	public void ShopsSellForGoldAndRefuseWithoutIt()
	{
		EnterNormalDungeon();
		GridPos start = new GridPos(Play.Player.GridPosX, Play.Player.GridPosY);
		GridPos at = FreeNeighbour();
		EventManager.AddEvent(new ShopSpawnEvent(Play.Grid, at, new HealthPotionItem()));
		Play.Frames(3);
		int potions = Play.Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count;

		// too poor: the buy button leaves gold and inventory as they are
		EventManager.AddEvent(new SpendGoldEvent(Play.Player, Play.Player.Gold));
		// Stepping onto the shop cell opens it with no gold held.
		Play.ClickCell(at);
		Assert.Equal(0, Play.Player.Gold);
		ClickOn("UI_Shop_Buy");
		Assert.Equal(potions, Play.Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count);
		// The refused item stays on the cell.
		Assert.True(Play.Grid.HasPickups(at.x, at.y));

		// with the gold, stepping off and back on offers the item again
		EventManager.AddEvent(new EarnGoldEvent(Play.Player, 25));
		// Stepping off and back on reopens the shop.
		Play.ClickCell(start);
		Play.ClickCell(at);
		ClickOn("UI_Shop_Buy");
		NoCrash();
		// The player earned 25 from zero and has 15 left, so the potion cost 10.
		Assert.Equal(15, Play.Player.Gold);
		Assert.Equal(potions + 1, Play.Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count);
		Assert.False(Play.Grid.HasPickups(at.x, at.y));
	}

	[Fact]
	public void CrusaderGainsImmunityFromTheFirstWeakening()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassCrusader));
		// as an enemy's weakening strike raises it
		EventManager.AddEvent(new PlayerTryWeakenEvent(Play.Player));
		Play.Frames(10);
		NoCrash();
		// The first weakening grants the immunity effect.
		Assert.True(Play.Player.Effects.CheckEffect(typeof(ImmuneWeakenEffect)), "no weaken immunity");
	}

	[Fact]
	public void GorgonSlayingAReviverWithTheWhistleLeavesNoWall()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceGorgon), typeof(ClassFighter));
		EventManager.AddEvent(new InventoryAddItemEvent(Play.Player, new WhistleItem()));
		GridPos at = Play.OpenNeighbour();
		EnemyBase cultist = Play.Spawn(typeof(Cultist), 1, at);
		// The Cultist comes with a revive effect.
		Assert.True(cultist.Effects.CheckEffect(typeof(ReviveEffect)));

		ShowInventory();
		ClickOn("InvItemName_Whistle");
		// There are up to three attacks, 30 frames apart, while the cultist still holds the cell.
		for (int i = 0; i < 3 && Play.Grid.GetEnemy(at.x, at.y) == cultist; i++) { Play.ClickCell(at); Play.Frames(30); }
		NoCrash();
		Assert.NotEqual(cultist, Play.Grid.GetEnemy(at.x, at.y));
		// The cell must not be a wall after the reviver is slain.
		Assert.False(Play.Grid.IsWall(at.x, at.y), "the reviver left a wall");
	}
}
