using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Jobs inside a dungeon: entering, moving, fighting, pickups, glyphs and shops.</summary>
public class DungeonTests
{
	const string User = "dtests@mail";

	static GridLevel Grid { get { return GameManager.gridManager.CurrentGrid; } }
	static PlayerObject Player { get { return GameManager.player; } }

	static void EnterNormalDungeon()
	{
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
	}

	static void ClickCell(GridPos cell, int button = 0)
	{
		Vector3 o = Grid.transform.position;
		Play.Click(30f * (o.x + cell.x + 0.5f) - 0.2f, 30f * (o.y + cell.y + 0.5f) + 0.9f, button);
	}

	static int Revealed()
	{
		int n = 0;
		for (int x = 0; x < Grid.xBlocks; x++) for (int y = 0; y < Grid.yBlocks; y++) if (Grid.IsRevealed(x, y)) n++;
		return n;
	}

	/// <summary>A revealed neighbour of the player that holds nothing; the n-th one found.</summary>
	static GridPos FreeNeighbour(int n = 0)
	{
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
		{
			int x = Player.GridPosX + dx, y = Player.GridPosY + dy;
			if ((dx != 0 || dy != 0) && Grid.IsRevealed(x, y) && Grid.IsClear(x, y) && !Grid.HasPickups(x, y) && n-- == 0) return new GridPos(x, y);
		}
		return null;
	}

	/// <summary>A revealed passable neighbour with no enemy (pickups allowed), for spawning enemies on.</summary>
	static GridPos OpenNeighbour(int n = 0)
	{
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
		{
			int x = Player.GridPosX + dx, y = Player.GridPosY + dy;
			if ((dx != 0 || dy != 0) && Grid.IsRevealed(x, y) && Grid.terrain[x, y].IsPassable && !Grid.IsWall(x, y) && !Grid.IsEnemy(x, y) && n-- == 0) return new GridPos(x, y);
		}
		return null;
	}

	static EnemyBase Spawn(Type type, int level, GridPos at)
	{
		EventManager.AddEvent(new EnemySpawnEvent(type, level, Grid, at, null));
		Play.Frames(3);
		return Grid.GetEnemy(at.x, at.y);
	}

	/// <summary>The click point of the nearest clickable that shows the text key.</summary>
	static Vector2 PointOf(string key)
	{
		foreach (string line in Play.Screen().Split('\n'))
		{
			Match m = Regex.Match(line, @"click (\d+),(\d+) .*texts .*""" + Regex.Escape(key));
			if (m.Success) return new Vector2(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		}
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
		Match m = Regex.Match(Play.Screen(), @"rect 600,0 - \d+,35 click (\d+),(\d+)");
		Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
	}

	static void Drag(Vector2 from, Vector2 to)
	{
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
		Assert.True(Grid.terrain[Player.GridPosX, Player.GridPosY].IsPassable);
		// the player's 3x3 block is revealed and nothing else
		Assert.Equal(9, Revealed());
		Assert.Contains("RaceName_Human ClassName_Fighter", Play.Screen());
	}

	[Fact]
	public void PuzzleAndTutorialDungeonsBringTheirOwnRules()
	{
		Play.StartLoggedIn(User);
		PuzzleBase puzzle = new StartPuzzle01();
		Play.EnterDungeon(puzzle.Dungeon, puzzle.RaceChoice, puzzle.ClassChoice, true);
		Assert.True(InfoCarrier.GetInfoCarrier().IsPuzzleDungeon);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(BasePuzzleHandler)));

		// the first tutorial fills its void with floaters and greets the player
		Play.StartLoggedIn(User);
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		Assert.Equal((4, 10), (Player.GridPosX, Player.GridPosY));
		Assert.Contains("DungeonTutorial_Sign000", Play.Screen());
		Assert.Null(Player.Inventory.GetItemByType(typeof(HealthPotionItem)));
	}

	[Fact]
	public void ClickingANeighbourMovesThePlayerAndRevealsCells()
	{
		EnterNormalDungeon();
		GridPos target = FreeNeighbour();
		int before = Revealed();

		ClickCell(target);

		NoCrash();
		Assert.Equal((target.x, target.y), (Player.GridPosX, Player.GridPosY));
		Assert.True(Revealed() > before);
		for (int x = target.x - 1; x <= target.x + 1; x++)
			for (int y = target.y - 1; y <= target.y + 1; y++)
				if (Grid.InBounds(new GridPos(x, y))) Assert.True(Grid.IsRevealed(x, y), x + "," + y);
	}

	[Fact]
	public void ClicksOnHiddenCellsOrRightClicksDoNotMove()
	{
		EnterNormalDungeon();
		GridPos start = new GridPos(Player.GridPosX, Player.GridPosY);
		GridPos hidden = null;
		for (int x = 0; x < Grid.xBlocks && hidden == null; x++)
			for (int y = 0; y < Grid.yBlocks && hidden == null; y++)
				if (!Grid.IsRevealed(x, y)) hidden = new GridPos(x, y);

		ClickCell(hidden);
		Assert.Equal((start.x, start.y), (Player.GridPosX, Player.GridPosY));
		Assert.False(Grid.IsRevealed(hidden.x, hidden.y));

		ClickCell(FreeNeighbour(), 1);
		Assert.Equal((start.x, start.y), (Player.GridPosX, Player.GridPosY));
		NoCrash();
	}

	[Fact]
	public void AttackingKillsEnemiesForExperienceAndLevelsUp()
	{
		EnterNormalDungeon();
		Assert.Equal(1, Player.Level);
		int needed = Player.ExpNextLevel;

		for (int kill = 0; Player.Level == 1 && kill < 4; kill++)
		{
			GridPos at = OpenNeighbour();
			EnemyBase enemy = Spawn(typeof(MeatMan), 1, at);
			int xp = Player.TotalExperience;

			// the first click selects the enemy (if hovering has not), each further one attacks
			for (int i = 0; i < 8 && Grid.GetEnemy(at.x, at.y) == enemy; i++) { ClickCell(at); Play.Frames(10); }

			Assert.Null(Grid.GetEnemy(at.x, at.y));
			Assert.True(Player.TotalExperience > xp || Player.Level > 1, "no experience");
			Assert.True(Player.Health > 0);
		}
		Play.Frames(10);

		NoCrash();
		Assert.Equal(2, Player.Level);
		Assert.True(Player.ExpNextLevel > needed);
	}

	[Fact]
	public void SteppingOnGoldTakesItAndItemsGoToTheInventory()
	{
		EnterNormalDungeon();
		int gold = Player.Gold;
		GridPos at = FreeNeighbour();
		EventManager.AddEvent(new GoldSpawnEvent(Grid, at, 7));
		Play.Frames(3);

		ClickCell(at);
		Assert.Equal(gold + 7, Player.Gold);
		Assert.False(Grid.HasPickups(at.x, at.y));

		// an item dropped where the player stands is picked up with a double click on that cell
		EventManager.AddEvent(new ItemSpawnEvent(Grid, at, new FireballGlyph()));
		Play.Frames(3);
		Assert.True(Grid.HasPickups(at.x, at.y));
		ClickCell(at);
		ClickCell(at);
		NoCrash();
		Assert.NotNull(Player.Inventory.GetItemByType(typeof(FireballGlyph)));
		Assert.Contains("InvItemName_FireballGlyph", Play.Screen());
	}

	[Fact]
	public void PotionsHealAndConvertingAnItemGivesPoints()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(Player, new ManaPotionItem()));
		GridPos at = OpenNeighbour();
		Spawn(typeof(MeatMan), 1, at);
		ClickCell(at);
		ClickCell(at);
		int hurt = Player.Health;
		Assert.True(hurt < Player.HealthMax, "player not hurt");

		ShowInventory();
		ClickOn("InvItemName_HealthPotion");
		Assert.True(Player.Health > hurt, "potion did not heal");
		Assert.Null(Player.Inventory.GetItemByType(typeof(HealthPotionItem)));

		int points = Player.ConversionAmount;
		Play.Frames(20);
		Drag(PointOf("InvItemName_ManaPotion"), new Vector2(772, 52));
		NoCrash();
		Assert.True(Player.Inventory.GetItemByType(typeof(ManaPotionItem)) == null, Play.Screen());
		Assert.True(Player.ConversionAmount > points, "no conversion points");
	}

	[Fact]
	public void FireballGlyphSpendsManaAndFailsWithoutIt()
	{
		EnterNormalDungeon();
		EventManager.AddEvent(new InventoryAddItemEvent(Player, new FireballGlyph()));
		GridPos at = OpenNeighbour();
		EnemyBase enemy = Spawn(typeof(MeatMan), 3, at);
		Play.Frames(3);
		int mana = Player.Mana, health = enemy.Health;

		ShowInventory();
		ClickOn("InvItemName_FireballGlyph");
		Assert.Equal(typeof(FireballClickHandler), EventManager.GetHandlerByType(typeof(ClickHandler)).GetType());
		ClickCell(at);
		NoCrash();
		Assert.Equal(mana - 6, Player.Mana);
		Assert.True(enemy.Health < health, "fireball did no damage");

		// the second cast costs more mana than is left: the glyph does not load
		mana = Player.Mana;
		ShowInventory();
		ClickOn("InvItemName_FireballGlyph");
		Assert.Equal(mana, Player.Mana);
		Assert.Equal(typeof(ClickHandler), EventManager.GetHandlerByType(typeof(ClickHandler)).GetType());
		NoCrash();
	}

	[Fact]
	public void ShopsSellForGoldAndRefuseWithoutIt()
	{
		EnterNormalDungeon();
		GridPos start = new GridPos(Player.GridPosX, Player.GridPosY);
		GridPos at = FreeNeighbour();
		EventManager.AddEvent(new ShopSpawnEvent(Grid, at, new HealthPotionItem()));
		Play.Frames(3);
		int potions = Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count;

		// too poor: the buy button leaves gold and inventory as they are
		EventManager.AddEvent(new SpendGoldEvent(Player, Player.Gold));
		ClickCell(at);
		Assert.Equal(0, Player.Gold);
		ClickOn("UI_Shop_Buy");
		Assert.Equal(potions, Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count);
		Assert.True(Grid.HasPickups(at.x, at.y));

		// with the gold, stepping off and back on offers the item again
		EventManager.AddEvent(new EarnGoldEvent(Player, 25));
		ClickCell(start);
		ClickCell(at);
		ClickOn("UI_Shop_Buy");
		NoCrash();
		Assert.Equal(15, Player.Gold);
		Assert.Equal(potions + 1, Player.Inventory.GetAllItems().FindAll(i => i is HealthPotionItem).Count);
		Assert.False(Grid.HasPickups(at.x, at.y));
	}
}
