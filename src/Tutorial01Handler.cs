/*
 * Drives the first tutorial level by answering game events with sign bubbles, glow markers, cell
 * reveals and pacifist effects on chosen enemies. Each registered event type has a matching
 * ProcessGameEvent overload. messageCount is a stage counter that the overloads move forward one
 * step at a time, each step showing its sign once. The steps are: the first enemy spawn, a reveal
 * that uncovers an enemy, an enemy death, a move onto (11,9), and a meat man death. The spawn
 * handler keeps references to the meat man, goat and bandit. Later click, attack and selection
 * handlers use those references to place bubbles and to add or remove PacifistEffect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial01Handler : GameEventHandler {
	
	/// <summary>
	/// Tutorial stage, from 0 to 5. Each handler that moves it forward tests for one exact value,
	/// so the stages happen in order and each sign appears once.
	/// </summary>
	int messageCount;
	/// <summary>
	/// Starts at 0. Whichever comes first, the first meat man attack by a lower-level player or the
	/// first meat man click, sets it to 1. Sign005 therefore shows once, and later triggers get
	/// Sign005_2.
	/// </summary>
	int beatMeat;
	/// <summary>
	/// Counts attacks on the tutorial goat; only the second attack triggers victory.
	/// </summary>
	int goatHits;
	
	/// <summary>
	/// Set on the first selection of the bandit's cell, so the bandit's pacifist effect is removed
	/// and Sign007_3 is shown only once.
	/// </summary>
	bool banditSelected;
	
	/// <summary>
	/// Captured when the spawn events for these enemies arrive. meatman and goat are set back to
	/// null once their pacifist effect is lifted.
	/// </summary>
	EnemyBase meatman;
	EnemyBase goat;
	EnemyBase bandit;
	
	public Tutorial01Handler() : base (5) {
		
		// Every type listed here is received by this handler and has a matching ProcessGameEvent
		// overload below.
		typeList.Add (typeof (EnemySpawnEvent));
		typeList.Add (typeof (AttackEvent));
		typeList.Add (typeof (RevealEvent));
		typeList.Add (typeof (MoveEvent));
		typeList.Add (typeof (EnemyDeathEvent));
		typeList.Add (typeof (PlayerDeathEvent));
		typeList.Add (typeof (LevelUpEvent));
		typeList.Add (typeof (Tutorial01Event));
		typeList.Add (typeof (Tutorial01MeatManClickEvent));
		typeList.Add (typeof (Tutorial01GoatClickEvent));
		typeList.Add (typeof (Tutorial01BanditClickEvent));
		typeList.Add (typeof (SelectEnemyAtPosEvent));
		
		messageCount = 0;
		beatMeat = 0;
		goatHits = 0;
	}
	
	/// <summary>
	/// Removes one glow pickup, of either the over-fog or the under-fog kind, from the given cell
	/// and kills it. The type test is exact, so subclasses are not matched, and a cell with no glow
	/// is left unchanged.
	/// </summary>
	public void killGlow (GridPos _glowPos)
	{
		foreach (PickupBase p in GameManager.gridManager.CurrentGrid.GetPickupList (_glowPos.x, _glowPos.y)) {
			if (p.GetType () == typeof (GlowOverFogPickup) || p.GetType () == typeof (GlowUnderFogPickup)) {
				GameManager.gridManager.CurrentGrid.RemovePickup (_glowPos.x, _glowPos.y, p);
				p.Kill ();
				// Stops at the first match because the cell's pickup collection has just changed,
				// so at most one glow is removed per call.
				break;
			}
		}
	}
	
	public virtual void ProcessGameEvent (EnemySpawnEvent _event)
	{
		// Only the first spawn event runs this setup. The increment below moves the stage to 1, so
		// spawn events handled afterwards, including the ones queued here, skip it.
		if (messageCount == 0) {
			
			// spawn a bunch of random floaters
			int n = 60;
			// Loops until 60 enemies are queued. n only drops when a drawn cell passes both tests,
			// so a miss just draws again, and the same cell can be drawn twice.
			while (n > 0) {
				// Integer Random.Range excludes its upper bound, so both coordinates fall between
				// 0 and 19.
				int xx = UnityEngine.Random.Range (0, 20);
				int yy = UnityEngine.Random.Range (0, 20);
				
				// exclude the room where the player is standing
				if (xx < 8 || xx > 14 || yy < 3 || yy > 5) {
					// Only cells already flagged Explored get an enemy. The cell's flags are then
					// set to Passable and a floor is queued before the spawn.
					if (((int)GameManager.gridManager.CurrentGrid.GetGridFlags (new GridPos (xx, yy)) & (int)GridFlags.Explored) > 0) {
						GameManager.gridManager.CurrentGrid.SetGridFlags (new GridPos (xx, yy), GridFlags.Passable);
						
						// Holds 80 entries in a repeating cycle of eight types, so l[n] picks by n
						// modulo 8: n=60 gives Zombie and n=59 gives Goat. The type is not random;
						// only the level is.
						List<Type> l = new List<Type> ();  // fill list with enemy types
						for (int i = 0; i < 10; i++) {
							l.Add (typeof (Goblin));
							l.Add (typeof (MeatMan));
							l.Add (typeof (Warlock));
							l.Add (typeof (Goat));
							l.Add (typeof (Zombie));
							l.Add (typeof (Wraith));
							l.Add (typeof (Serpent));
							l.Add (typeof (Gorgon));
						}
						
						EventManager.AddEvent (new FloorAddEvent (new GridPos (xx, yy)));
						
						// The spawned level runs from 1 to 8 because the upper bound 9 is
						// excluded.
						EventManager.AddEvent (new EnemySpawnEvent (l [n], UnityEngine.Random.Range (1, 9), GameManager.gridManager.CurrentGrid, new GridPos (xx, yy), null));
						n--;
					}
				}
			}
			
			messageCount++;
			// Bubble positions add 0.5 to centre on the cell, then add the grid's transform
			// offset. A player at (10,4) on a grid at the origin gives (10.5, 4.5).
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign000"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			
			// spawn glows
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (5, 10), true));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (6, 10), false));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (7, 10), false));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (8, 10), false));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (13, 11), false));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (14, 16), false));
			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (11, 9), false));
		}
		
		// These checks run on every spawn, not only during setup, so a reference is replaced
		// whenever another enemy of that type spawns.
		if (_event.enemyType == typeof (MeatMan)) {
			meatman = _event.parentLevel.GetEnemy (_event.gridX, _event.gridY);
		}
		
		if (_event.enemyType == typeof (TutorialGoat01)) {
			goat = _event.parentLevel.GetEnemy (_event.gridX, _event.gridY);
			if (goat != null) {
				// The goat starts out pacifist, with an effect carrying Tutorial01GoatClickEvent.
				// The Tutorial01Event handler removes that effect.
				goat.Effects.AddEffectInstance (typeof (PacifistEffect), new PacifistEffect (goat.Effects, new Tutorial01GoatClickEvent ()));
			}
		}
		
		if (_event.enemyType == typeof (TutorialBanditPacifist)) {
			bandit = _event.parentLevel.GetEnemy (_event.gridX, _event.gridY);			
		}
		
	}
	
	public virtual void ProcessGameEvent (AttackEvent _event)
	{
		// Only attacks on a meat man of higher level than the player are handled here.
		if (_event.enemy.GetType () == typeof (MeatMan) && _event.player.Level < _event.enemy.Level) {
			if (beatMeat == 0) {
				beatMeat = 1;
				
				SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign005"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				
				// From now on the meat man is pacifist and raises a click event; the level-up
				// handler removes this effect.
				meatman.Effects.AddEffectInstance (typeof (PacifistEffect), new PacifistEffect (meatman.Effects, new Tutorial01MeatManClickEvent ()));
				
				killGlow (new GridPos (13, 11));
				
				GridLevel g = GameManager.gridManager.CurrentGrid;
				// Queues a glow at (13,9) only while (13,8) is still unrevealed.
				if (!g.IsRevealed (13, 8)) {
					EventManager.AddEvent (new GlowSpawnEvent (g, new GridPos (13, 9), true));
				}
				
			} else {
				SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign005_2"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
				
				// reset player and meatman health to max
				GameManager.player.AddHealth (GameManager.player.HealthMax - GameManager.player.Health, false);
				_event.enemy.AddHealth (_event.enemy.HealthMax - _event.enemy.Health);
			}
		}
		
		if (_event.enemy.GetType () == typeof (TutorialGoat01)) {
			// The counter keeps rising past 2, so PuzzleVictoryEvent is queued only once.
			goatHits++;
			if (goatHits == 2) {
				
				EventManager.AddEventAtEndOfQueue (new PuzzleVictoryEvent ());
				
			}

		}		
	}

	public virtual void ProcessGameEvent (RevealEvent _event)
	{
		// At stage 1, the first reveal that uncovers a cell holding an enemy shows Sign002 at that
		// cell instead of at the player.
		if (_event.grid.GetEnemy (_event.xGridPos, _event.yGridPos) != null && messageCount == 1) {
			messageCount++;
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign002"), null, ImageAlign.left, new UnityEngine.Vector2 (_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}

	public virtual void ProcessGameEvent (PlayerDeathEvent _event)
	{
	}
	public virtual void ProcessGameEvent (EnemyDeathEvent _event)
	{
		// A death of any enemy type at stage 2 moves the stage to 3 and removes the glow at
		// (8,10).
		if (messageCount == 2) {
			messageCount++;
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign003"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			killGlow (new GridPos (8, 10));
		}
		// The meatman check is gated on stage 4, so one death advances the counter at most once.
		if (_event.enemy.GetType () == typeof (MeatMan) && messageCount == 4) {
			messageCount++;
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign008"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			
			killGlow (new GridPos (13, 11));
		}
		
		// Killing a tutorial bandit removes a glow from the cell it stood on.
		if (_event.enemy.GetType () == typeof (TutorialBandit01)) {
			killGlow (new GridPos (_event.enemy.GridPosX, _event.enemy.GridPosY));
		}
	}
	
	/// <summary>
	/// Runs on every level up: it shows Sign007_1 and swaps the glow at (13,11) by removing one and
	/// queuing a new one.
	/// </summary>
	public virtual void ProcessGameEvent (LevelUpEvent _event)
	{
		SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign007_1"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		
		killGlow (new GridPos (13, 11));
		EventManager.AddEvent (new GlowSpawnEvent (GameManager.gridManager.CurrentGrid, new GridPos (13, 11), true));
		
		// Lifts the pacifist effect added on the first losing attack and drops the reference, so
		// this step happens once.
		if (meatman != null) {
			meatman.Effects.RemoveEffect (typeof (PacifistEffect));
			meatman = null;
		}
	}
	
	public virtual void ProcessGameEvent (MoveEvent _event)
	{		
		// Only at stage 3: stepping onto (11,9) moves the stage to 4, which arms the meat man
		// death check.
		if (_event.xGridPos == 11 && _event.yGridPos == 9 && messageCount == 3) {
			messageCount++;
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign003_2"), null, ImageAlign.left, new UnityEngine.Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
		// The IsRevealed test makes this a one-time step: once the queued reveal of (12,4) has
		// run, the condition fails.
		if (_event.xGridPos == 13 && _event.yGridPos == 5 && !GameManager.gridManager.CurrentGrid.IsRevealed (12, 4)) {
			GridLevel g = GameManager.gridManager.CurrentGrid;
			
			EventManager.AddEvent (new RevealEvent (g, 12, 4, false, false));
			EventManager.AddEvent (new RevealEvent (g, 11, 4, false, false));
			EventManager.AddEvent (new RevealEvent (g, 10, 4, false, false));
			EventManager.AddEvent (new RevealEvent (g, 9, 4, false, false));
			
			// Glyph animations are staggered by 0.25 each, running from (12,4) toward (9,4).
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (12, 4), 0.0f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (11, 4), 0.25f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (10, 4), 0.50f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (9, 4), 0.75f));			
		}
		// Same one-time pattern keyed on (15,16). Glyphs animate on x from 14 to 17, while only x
		// 15 and 16 are revealed.
		if (_event.xGridPos == 13 && _event.yGridPos == 15 && !GameManager.gridManager.CurrentGrid.IsRevealed (15, 16)) {
			GridLevel g = GameManager.gridManager.CurrentGrid;
			
			EventManager.AddEvent (new RevealEvent (g, 15, 16, false, false));
			EventManager.AddEvent (new RevealEvent (g, 16, 16, false, false));
			
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (14, 16), 0.0f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (15, 16), 0.25f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (16, 16), 0.50f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (17, 16), 0.75f));			
		}
	}
	
	public virtual void ProcessGameEvent (Tutorial01Event _event)
	{
		// Runs at most once. After the bubble is shown and the goat's pacifist effect removed,
		// goat is set to null, so later Tutorial01Events do nothing.
		if (goat != null) {
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign008_2a"), null, ImageAlign.left, new UnityEngine.Vector2 (goat.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, goat.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			goat.Effects.RemoveEffect (typeof (PacifistEffect));
			goat = null;
		}
	}
	
	public virtual void ProcessGameEvent (Tutorial01MeatManClickEvent _event)
	{
		// Shares beatMeat with the attack handler, so the click shows Sign005 only if no losing
		// attack came first. These bubbles sit on the meat man rather than the player.
		if (beatMeat == 0) {
			beatMeat = 1;
			
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign005"), null, ImageAlign.left, new UnityEngine.Vector2 (meatman.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, meatman.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			
			killGlow (new GridPos (13, 11));
		} else {
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign005_2"), null, ImageAlign.left, new UnityEngine.Vector2 (meatman.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, meatman.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent (Tutorial01GoatClickEvent _event)
	{
		SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign008_1a"), null, ImageAlign.left, new UnityEngine.Vector2 (goat.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, goat.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		
		// Clicking the goat also removes the glow at (13,16).
		killGlow (new GridPos (13, 16));
	}
	
	public virtual void ProcessGameEvent (Tutorial01BanditClickEvent _event)
	{
		SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign007_2"), null, ImageAlign.left, new UnityEngine.Vector2 (bandit.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bandit.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}
	
	public virtual void ProcessGameEvent (SelectEnemyAtPosEvent _event)
	{
		
		// Compares the selected position with the bandit's current cell. The flag makes the effect
		// removal and Sign007_3 happen once.
		if (!banditSelected && _event.pos.x == bandit.GridPosX && _event.pos.y == bandit.GridPosY) {
			
			bandit.Effects.RemoveEffect (typeof (PacifistEffect));
			banditSelected = true;
			
			SpeechBubblePanel.CreateNew (TextManager.getTextManager().GetText ("DungeonTutorial_Sign007_3"), null, ImageAlign.left, new UnityEngine.Vector2 (bandit.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bandit.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
}
