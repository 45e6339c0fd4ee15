/*
 * Runs the tower dungeon's rules by reacting to game events. Main-dungeon stairs from the second
 * up to maxStairs are held back, and one returns for every five guardian kills. Taking a returned
 * stair applies a random hardship to the grid it leads to. Level 8 to 10 enemies become guardians,
 * grids holding guardians or the boss are recorded, and travel between two recorded grids is
 * turned back. Worship and conversion move the root grid's altar, and the handler also drives the
 * boss music, berserker goat buffs and vampire reconcealment. Its counters and lists persist
 * across events, so each grid effect and each music cue fires at most once.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoatTowerHandler : GameEventHandler
{
	/// <summary>
	/// Enemies marked as guardians when they spawn, capped at 45 through guardCount; their deaths
	/// drive stair restores.
	/// </summary>
	private List<EnemyBase> guardians;
		
	/// <summary>
	/// Grids holding guardians or the final boss; a stair whose own grid and destination are both
	/// listed here is refused.
	/// </summary>
	private List<GridLevel> bossGrids;
	
	private GridLevel finalBossGrid;

	/// <summary>
	/// Pool of effect ids 0 to 8, drawn without replacement; ids 7 and 8 match no branch in
	/// SetGridEffect and apply nothing.
	/// </summary>
	private List<int> gridEffects;

	/// <summary>
	/// Cleared the first time a boss cell is revealed, so the boss music starts only once.
	/// </summary>
	private bool firstBossVisit = true;

	/// <summary>
	/// Destination of the most recently restored stair; the effect is applied when the player takes
	/// a stair there, and the field is then cleared.
	/// </summary>
	private GridLevel nextEffectGrid;
	
	private int guardCount;
	
	/// <summary>
	/// Guardian kills since the last restore; it is reset only when a stair is actually restored.
	/// </summary>
	private int killCount;
	
	/// <summary>
	/// The altar currently on the root grid, captured through watchAltar so the next god change can
	/// remove it.
	/// </summary>
	private PickupBase residentAltar;
	
	/// <summary>
	/// Set by SetAltar so that the altar from the next AltarSpawnEvent is captured; cleared once it
	/// is.
	/// </summary>
	private bool watchAltar;
	
	private List<System.Type> bossList;
	
	private bool bossHit;
	
	/// <summary>
	/// Held-back stairs in spawn order, restored first in, first out.
	/// </summary>
	private List<DungeonStairsInteraction> pendingStairs;
	
	private List<GridPos> pendingPos;
	
	/// <summary>
	/// Main-dungeon stairs seen so far; the first one always stays in place.
	/// </summary>
	private int stairCount;

	private int maxStairs;

	/// <summary>
	/// Number of grid effects applied so far; the music crossfade depends on this count.
	/// </summary>
	private int stairsChecked;

	/// <summary>
	/// maxStairs sets which stair spawns are held back: counts 2 through maxStairs.
	/// </summary>
	public GoatTowerHandler(int _maxStairs) : base(5)
	{
		maxStairs = _maxStairs;
		// Events we will process
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonStairsSpawnEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(WorshipGodEvent));
		typeList.Add(typeof(ConvertGodEvent));
		typeList.Add(typeof(AltarSpawnEvent));
		typeList.Add(typeof(RevealEvent));

		bossGrids = new List<GridLevel>();
		guardians = new List<EnemyBase>();
		pendingStairs = new List<DungeonStairsInteraction>();
		pendingPos = new List<GridPos>();
		gridEffects = new List<int>();
		for(int i = 0; i < 9; i++)
		{
			gridEffects.Add(i);
		}
	}

	/// <summary>
	/// Picks and removes a random id from the pool, applies the matching effect to the grid's
	/// enemies or to the player, and shows that effect's sign text at the player's cell.
	/// </summary>
	public virtual void SetGridEffect(GridLevel _grid)
	{
		// Random.Range with int arguments excludes the upper bound. After nine calls the pool is
		// empty, so a tenth call would index an empty list and throw.
		int index = Random.Range(0, gridEffects.Count);
		int ge = gridEffects[index];
		gridEffects.RemoveAt(index);
		if(ge == 0)
		{
			for(int x = 0; x < _grid.xBlocks; x++)
			{
				for(int y = 0; y < _grid.yBlocks; y++)
				{
					EventManager.AddEvent(new RevealEvent(_grid, x, y, false, false));
				}
			}
			// The bubble sits at the centre of the player's cell (+0.5) in world space, offset by
			// the grid's position.
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_00"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 1)
		{
			for(int x = 0; x < _grid.xBlocks; x++)
			{
				for(int y = 0; y < _grid.yBlocks; y++)
				{
					if(_grid.IsEnemy(x, y))
					{
						_grid.GetEnemy(x, y).Effects.AddEffect(typeof(BloodlessEffect));
					}
				}
			}
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_01"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 2)
		{
			for(int x = 0; x < _grid.xBlocks; x++)
			{
				for(int y = 0; y < _grid.yBlocks; y++)
				{
					if(_grid.IsEnemy(x, y))
					{
						_grid.GetEnemy(x, y).Effects.AddEffect(typeof(FirstStrikeEffect));
					}
				}
			}
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_02"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 3)
		{
			for(int x = 0; x < _grid.xBlocks; x++)
			{
				for(int y = 0; y < _grid.yBlocks; y++)
				{
					if(_grid.IsEnemy(x, y))
					{
						_grid.GetEnemy(x, y).Effects.AddEffect(typeof(MagicRetaliationEffect));
					}
				}
			}
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_03"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 4)
		{
			for(int x = 0; x < _grid.xBlocks; x++)
			{
				for(int y = 0; y < _grid.yBlocks; y++)
				{
					if(_grid.IsEnemy(x, y))
					{
						// This is an exact type check, so GoatTowerBoss keeps its experience while
						// every other enemy, including ViciousGoatTowerBoss, loses it.
						if(_grid.GetEnemy(x, y).GetType() != typeof(GoatTowerBoss))
						{
							_grid.GetEnemy(x, y).Effects.AddEffect(typeof(NoExperienceEffect));
						}
					}
				}
			}
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_04"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 5)
		{
			// Effects 5 and 6 target the player rather than the grid's enemies. Each is a try
			// event, so the outcome rests with that event's handler.
			EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryWeakenEvent(GameManager.player));
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_05"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if(ge == 6)
		{
			EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
			var p = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f + _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_06"), null, ImageAlign.left, p, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}
	
	/// <summary>
	/// Moves the root grid's altar to the newly chosen god. It removes the recorded altar, queues a
	/// new one and arms watchAltar to capture it. Choosing GodPactmaker changes nothing.
	/// </summary>
	public virtual void SetAltar(GodBase _god)
	{
		if(_god.GetType() == typeof(GodPactmaker))
		{
			return;
		}
		// Default cell used when no altar has been recorded; a recorded altar's cell replaces it.
		int x = 8;
		int y = 5;
		GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
		
		if(residentAltar != null)
		{
			x = residentAltar.gridX;
			y = residentAltar.gridY;
			// Clears only the IsPickup bit and keeps the cell's other flags.
			grid.SetGridFlags(new GridPos(x,y), grid.GetGridFlags(new GridPos(x,y)) & ~GridFlags.IsPickup);
			foreach(PickupBase pickup in grid.GetPickupList(x,y))
			{
				if(pickup.GetType() == typeof(AltarInteraction))
				{
					grid.RemovePickup(x, y, pickup);
					pickup.Kill();
					// Only the first AltarInteraction in the cell is removed.
					break;
				}
			}
			residentAltar = null;
		}
		
		//just a safety
		GridPos gPos = new GridPos(x,y);
		if(!grid.AllowsItems(x,y))
		{
			gPos = grid.FindRandomSuitableItemPos(new GridPos(x,y));
			x = gPos.x;
			y = gPos.y;
		}
		// For each listed god type, a new altar with a fresh god instance is queued at (8,5). A
		// type that is not listed queues nothing, but watchAltar is still set.
		if(_god.GetType() == typeof(GodGlowingGuardian)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodGlowingGuardian())); }
		if(_god.GetType() == typeof(GodEarthmother)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodEarthmother())); }
		if(_god.GetType() == typeof(GodBinlor)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodBinlor())); }
		if(_god.GetType() == typeof(GodTikkiTooki)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodTikkiTooki())); }
		if(_god.GetType() == typeof(GodMysteraAnnur)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodMysteraAnnur())); }
		if(_god.GetType() == typeof(GodTaurog)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodTaurog())); }
		if(_god.GetType() == typeof(GodDracul)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodDracul())); }
		if(_god.GetType() == typeof(GodJehoraJeheyu)) { EventManager.AddEvent(new AltarSpawnEvent(grid, new GridPos(8,5), new GodJehoraJeheyu())); }
		watchAltar = true;
	}
	
	/// <summary>
	/// Captures the first altar spawned after SetAltar so it can be removed at the next god change.
	/// Altar spawns are ignored while watchAltar is false.
	/// </summary>
	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
		if(watchAltar)
		{
			foreach(PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
			{
				if(pickup.GetType() == typeof(AltarInteraction))
				{
					residentAltar = pickup;
					watchAltar = false;
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Worship and conversion both move the altar through SetAltar.
	/// </summary>
	public virtual void ProcessGameEvent(WorshipGodEvent _event)
	{
		SetAltar(_event.god);
	}
	
	public virtual void ProcessGameEvent(ConvertGodEvent _event)
	{
		SetAltar(_event.god);
	}
		
	/// <summary>
	/// Keeps the first main-dungeon stair and holds back the second through the maxStairs-th. Each
	/// held-back stair is removed from the grid, killed and queued. Example with maxStairs 4:
	/// stairs 2, 3 and 4 are held back, while the first and the fifth onward stay.
	/// </summary>
	public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
	{
		if(_event.parentLevel.IsMainDungeon)
		{
			stairCount++;
			if(stairCount > 1 && stairCount <= maxStairs)
			{
				if(_event.parentLevel.HasPickups(_event.gridX, _event.gridY))
				{
					foreach(PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
					{
						if(pickup.GetType() == typeof(DungeonStairsInteraction))
						{
							// The killed object is kept so that its gridX, gridY and destination
							// can be reused when it is restored.
							pendingStairs.Add((DungeonStairsInteraction)pickup);
							_event.parentLevel.RemovePickup(pickup.gridX, pickup.gridY, pickup);
							pickup.Kill();
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Counts guardian kills, buffs berserker goats and reconceals vampires; a single death can
	/// pass through more than one branch.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if(guardians.Contains(_event.enemy))
		{
			killCount++;
			// Every 5th guardian kill restores the oldest held-back stair (first in, first out).
			// With 45 guardians this gives at most 9 restores. If no stair is pending, kills keep
			// counting until one is.
			if(killCount >= 5 && pendingStairs.Count > 0)
			{
				killCount = 0;
				PickupBase pickup = pendingStairs[0];
				pendingStairs.Remove((DungeonStairsInteraction)pickup);
				((DungeonStairsInteraction)pickup).RestoreGraphic();
				pickup.PlaceInGrid(GameManager.gridManager.RootDungeon.MyGrid, pickup.gridX, pickup.gridY);
				EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.RootDungeon.MyGrid, new GridPos(pickup.gridX, pickup.gridY), true));
				// The next stair taken to this destination triggers SetGridEffect. A later restore
				// before then overwrites this value.
				nextEffectGrid = ((DungeonStairsInteraction)pickup).destination;
			}
		}
		if(_event.enemy.GetType() == typeof(EasyBerserkerGoat))
		{
			// Scans the current grid, not the grid the event came from.
			GridLevel grid = GameManager.gridManager.CurrentGrid;
			for(int x = 0; x < grid.xBlocks; x++)
			{
				for(int y = 0; y < grid.yBlocks; y++)
				{
					EnemyBase enemy = grid.GetEnemy(x, y);
					if(enemy == null) { continue; }
					if(enemy.GetType() != typeof(EasyBerserkerGoat)) { continue; }
					// Already berserking? 
					if(enemy.Effects.CheckEffect(typeof(BerserkerEffect))) { continue; }
					
					// Add berserker buff to remaining berserkers
					enemy.Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(enemy.Effects, 1));
					enemy.TakeNonLethalDamage(0);
				}
			}
		}
		if(_event.enemy.GetType() == typeof(Vampire))
		{
			// If a vampire then check for nearby concealed vampires
			GridLevel grid = GameManager.gridManager.CurrentGrid;
			for(int x = 0; x < grid.xBlocks; x++)
			{
				for(int y = 0; y < grid.yBlocks; y++)
				{
					EnemyBase enemy = grid.GetEnemy(x, y);
					if(enemy == null) { continue; }
					if(enemy.GetType() != typeof(Vampire) &&
					      enemy.GetType() != typeof(VampireBoss) &&
					      enemy.GetType() != typeof(ViciousVampireBoss)) { continue; }
					
					// This block contains a vampire, check for player proximity
					PlayerObject p = GameManager.player;
					int dstX = Mathf.Abs(p.GridPosX - x);
					int dstY = Mathf.Abs(p.GridPosY - y);
					// A player within one cell on both axes (a 3x3 square) leaves the vampire
					// visible. Example: player at (3,3) and vampire at (4,5) give dstY 2, so the
					// vampire is concealed.
					if(dstX < 2 && dstY < 2) { continue; }
					
					// Only reconceal vampires that are fully revealed
					if(grid.terrain[x, y].RevealLevel != 2) { continue; }
					
					// Player is far enough away that vampire should be concealed
					// Reconceal without animation to avoid having 5 scary vampires appear most of the time!
					grid.PartiallyConcealGrid(x, y);
					EventManager.AddEvent(new AnimConcealEvent(new GridPos(x, y), .01f));
				}
			}
		}
	}
	
	/// <summary>
	/// Sorts spawns into three cases. A goat boss in the main dungeon is quietly removed, a level 8
	/// to 10 enemy becomes a guardian, and a goat boss elsewhere marks the final boss grid.
	/// </summary>
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if(_event.enemyType == typeof(GoatTowerBoss) || _event.enemyType == typeof(ViciousGoatTowerBoss))
		{
			if(_event.parentLevel.IsMainDungeon)
			{
				EnemyBase boss = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(boss));
			}
		}

		// The level range is 8 to 10 inclusive, with at most 45 guardians; spawns past the cap
		// stay ordinary. A goat boss never becomes a guardian.
		if(_event.level >= 8 && _event.level <= 10 && _event.enemyType != typeof(GoatTowerBoss) && _event.enemyType != typeof(ViciousGoatTowerBoss) && guardCount < 45)
		{
			EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			enemy.IsBoss = true;
			guardCount++;
			// Each grid is listed only once here, while the boss branch below adds its grid
			// without this check.
			if(bossGrids.Contains(_event.parentLevel) == false)
			{
				bossGrids.Add(_event.parentLevel);
			}
			guardians.Add(enemy);
		}
		if(_event.enemyType == typeof(GoatTowerBoss) || _event.enemyType == typeof(ViciousGoatTowerBoss))
		{
			if(_event.parentLevel.IsMainDungeon == false)
			{
				bossGrids.Add(_event.parentLevel);
				finalBossGrid = _event.parentLevel;
			}
		}
	}
	
	/// <summary>
	/// The first time any reveal uncovers a goat boss, the current tracks fade out, the intro is
	/// loaded and started, its volume slides up, and the loop follows when the intro ends.
	/// </summary>
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if(_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
		{
			var enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
			if(enemy.GetType() == typeof(GoatTowerBoss) || enemy.GetType() == typeof(ViciousGoatTowerBoss))
			{
				if(firstBossVisit)
				{
					firstBossVisit = false;
					var _tracknamesMoving = new List<string> { "GaanTeletIntro" };
					var _tracknamesLooping = new List<string> { "GaanTeletLoop" };
					EventManager.AddEvent(new MusicDestroyTracksEvent(2f));
					EventManager.AddEvent(new MusicLoadTracksEvent(_tracknamesMoving));
					EventManager.AddEvent(new MusicStartTracksEvent(0f));
					EventManager.AddEvent(new MusicSlideVolumeEvent(0, 1f, 2f));
					EventManager.AddEvent(new MusicSwitchTracksAtEndEvent(_tracknamesLooping));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// Fades the music out when the player heads to the boss grid before the boss has been
		// revealed; RevealEvent then starts the boss tracks.
		if(_event.stairs.destination == finalBossGrid && firstBossVisit)
		{
        	EventManager.AddEvent(new MusicDestroyTracksEvent(2f));
		}
		if(nextEffectGrid != null && nextEffectGrid == _event.stairs.destination)
		{
			// The final boss grid gets no effect, but nextEffectGrid is still cleared.
			if(_event.stairs.destination != finalBossGrid)
			{
				SetGridEffect(nextEffectGrid);
				stairsChecked++;
				// Crossfades from music channel 0 to channel 1. This happens on the first effect
				// when maxStairs is 4 or less, or on the fourth effect otherwise. stairsChecked
				// only rises, so the crossfade fires at most once.
				if(maxStairs <= 4 && stairsChecked == 1)
				{
					EventManager.AddEvent(new MusicSlideVolumeEvent(0, 0f, 2));
					EventManager.AddEvent(new MusicSlideVolumeEvent(1, 1f, 2));
				}
				else if(maxStairs > 4 && stairsChecked == 4)
				{
					EventManager.AddEvent(new MusicSlideVolumeEvent(0, 0f, 2));
					EventManager.AddEvent(new MusicSlideVolumeEvent(1, 1f, 2));
				}
			}
			nextEffectGrid = null;
		}
		// Travel between two recorded grids is undone: the current grid is reset to the stair's
		// own grid, queued moves are sent to the stair's cell, and the forbidden sign is shown.
		if(bossGrids.Contains(_event.stairs.ParentLevel) && bossGrids.Contains(_event.stairs.destination))
		{
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
			List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
			// For any unprocessed move events, they need to point towards the destination instead
			foreach(GameEvent moveEvent in moveEvents)
			{
				MoveEvent me = (MoveEvent)moveEvent;
				me.xGridPos = _event.stairs.gridX;
				me.yGridPos = _event.stairs.gridY;
			}
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_Forbidden01"), null, ImageAlign.left, new Vector2(_event.stairs.gridX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
}
