/*
 * Drives the second tutorial by answering game events with sign bubbles, glows and cell reveals.
 * The first enemy spawn shows the opening sign, places a glow, queues reveals with staggered glyph
 * animations, and stores the tutorial goat for later bubbles. Enemy deaths move messageCount
 * through two more signs. Attack, health and mana pickups share one pickup counter whose exact
 * values trigger their signs. Attacking the goat makes it pacifist with a click event that repeats
 * the goat's message.
 */
using UnityEngine;

public class Tutorial02Handler : GameEventHandler {
	
	/// <summary>
	/// Stage counter: 0 before the first spawn event, then raised by each of the first two enemy
	/// deaths up to 3, with one sign per step.
	/// </summary>
	int messageCount;
	/// <summary>
	/// Set to 1 on the first GooBlob attack so Sign016 shows once.
	/// </summary>
	int hitblob;
	int killCount;
	/// <summary>
	/// Shared by all three pickup handlers, and each handler checks only its own value. A sign
	/// therefore appears only if its own pickup type brings the count to that value. A health
	/// pickup then an attack pickup reaches 2 in the attack handler and shows Sign012; an attack
	/// pickup then a health pickup reaches 2 in the health handler and shows nothing.
	/// </summary>
	int pickup;
	
	/// <summary>
	/// Holds the latest bubble so its MaxTextWidth can be set to 8 right after it is created;
	/// nothing else reads it.
	/// </summary>
	SpeechBubblePanel tempPanel;
	EnemyBase goat;
	
	public Tutorial02Handler() : base (5) {
		
		typeList.Add (typeof (EnemySpawnEvent));
		typeList.Add (typeof (AttackEvent));
		typeList.Add (typeof (AttackPickupEvent));
		typeList.Add (typeof (HealthPickupEvent));
		typeList.Add (typeof (ManaPickupEvent));
		typeList.Add (typeof (RevealEvent));
		typeList.Add (typeof (EnemyDeathEvent));
		typeList.Add (typeof (MoveEvent));
		typeList.Add (typeof (Tutorial02GoatClickEvent));
		
		messageCount = 0;
		
	}

	/// <summary>
	/// Removes the first glow pickup of either exact type from the cell and kills it. The break
	/// ends the loop once the collection has changed.
	/// </summary>
	public void killGlow (GridPos _glowPos) {
		foreach (PickupBase p in GameManager.gridManager.CurrentGrid.GetPickupList (_glowPos.x, _glowPos.y)) {
			if (p.GetType () == typeof (GlowOverFogPickup) || p.GetType () == typeof (GlowUnderFogPickup)) {
				GameManager.gridManager.CurrentGrid.RemovePickup (_glowPos.x, _glowPos.y, p);
				p.Kill ();
				break;
			}
		}
	}
	
	public virtual void ProcessGameEvent (EnemySpawnEvent _event)
	{
		// Runs only for the first spawn event, since messageCount becomes 1 before anything is
		// queued.
		if (messageCount == 0) {
			messageCount++;
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign009"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;

			EventManager.AddEvent (new GlowSpawnEvent (_event.parentLevel, new GridPos (1, 17), false));
			
			// reveal a bunch of stuff
			GridLevel g = GameManager.gridManager.CurrentGrid;
			
			EventManager.AddEvent (new RevealEvent (g, 1, 17, false, false));
			EventManager.AddEvent (new RevealEvent (g, 3, 13, false, false));
			EventManager.AddEvent (new RevealEvent (g, 3, 14, false, false));
			EventManager.AddEvent (new RevealEvent (g, 3, 15, false, false));
			EventManager.AddEvent (new RevealEvent (g, 3, 16, false, false));
			EventManager.AddEvent (new RevealEvent (g, 3, 17, false, false));
			EventManager.AddEvent (new RevealEvent (g, 2, 18, false, false));

			// Animations are staggered by 0.3 each; (1,17) is animated first and again last, at
			// 2.1.
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (1, 17), 0.0f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (3, 13), 0.30f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (3, 14), 0.60f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (3, 15), 0.90f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (3, 16), 1.2f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (3, 17), 1.5f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (2, 18), 1.8f));
			EventManager.AddEvent (new AnimRevealGlyphEvent (new GridPos (1, 17), 2.1f));
		}
		
		// Any TutorialGoat01 spawn replaces the stored goat, and later bubbles are placed at its
		// cell.
		if (_event.enemyType == typeof (TutorialGoat01)) {
			goat = _event.parentLevel.GetEnemy (_event.gridX, _event.gridY);
		}

	}
	
	public virtual void ProcessGameEvent (AttackEvent _event)
	{
		// hitblob guards only the GooBlob sign. The goat branch below has no guard and repeats on
		// every attack.
		if (hitblob == 0 && _event.enemy.GetType () == typeof (GooBlob)) {
			hitblob = 1;
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign016"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
		}
		if (_event.enemy.GetType () == typeof (TutorialGoat01)) {
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign018_3a"), null, ImageAlign.left, new Vector2 (goat.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, goat.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
			// Each goat attack adds a PacifistEffect carrying Tutorial02GoatClickEvent and sets
			// the player's health to 16.
			goat.Effects.AddEffectInstance (typeof (PacifistEffect), new PacifistEffect (goat.Effects, new Tutorial02GoatClickEvent ()));
			GameManager.player.Health = 16;
		}
		
	}
	
	public virtual void ProcessGameEvent (AttackPickupEvent _event)
	{
		pickup++;
		// Shows Sign012 only when an attack pickup makes the shared count exactly 2.
		if (pickup == 2) {
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign012"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
		}
	}
	
	public virtual void ProcessGameEvent (HealthPickupEvent _event)
	{
		pickup ++;
		if (pickup == 4) {
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign015"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
		}
	}
	
	public virtual void ProcessGameEvent (ManaPickupEvent _event)
	{
		pickup ++;
		if (pickup == 6) {
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign018_2"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
		}		
	}
	
	public virtual void ProcessGameEvent (RevealEvent _event)
	{
		// Fires on every reveal of a cell holding a TutorialGoat01; GetEnemy is called a second
		// time for the type test after the null check.
		if (_event.grid.GetEnemy (_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy (_event.xGridPos, _event.yGridPos).GetType () == typeof (TutorialGoat01)) {
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign018_3"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			GridLevel g = GameManager.gridManager.CurrentGrid;
			// Queues a glow at (3,3) only while (3,4) is unrevealed; the glow at (4,7) is queued
			// every time.
			if (!g.IsRevealed (3, 4)) {
				EventManager.AddEvent (new GlowSpawnEvent (g, new GridPos (3, 3), true));
			}
			EventManager.AddEvent (new GlowSpawnEvent (g, new GridPos (4, 7), false));
		}
	}

	public virtual void ProcessGameEvent (EnemyDeathEvent _event)
	{
		// Any enemy type counts. The first death shows Sign010 and removes the opening glow at
		// (1,17), the second shows Sign013, and later deaths show nothing.
		if (messageCount == 1) {
			messageCount++;
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign010"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
			killGlow (new GridPos (1, 17));
		} else if (messageCount == 2) {
			messageCount++;
			tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign013"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
		}
	
	}
	
	public virtual void ProcessGameEvent (MoveEvent _event)
	{
		// There is no stage check, so every move onto (4,7) shows Sign018_4. That is the cell
		// where a glow is queued when the goat is revealed.
		if (_event.xGridPos == 4 && _event.yGridPos == 7) {
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign018_4"), null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
		
	}
	
	public virtual void ProcessGameEvent (Tutorial02GoatClickEvent _event)
	{
		// Shows the same text, at the same goat-cell position, as the goat-attack bubble, on every
		// click.
		tempPanel = SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonTutorial_Sign018_3a"), null, ImageAlign.left, new Vector2 (goat.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, goat.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
		tempPanel.MaxTextWidth = 8;
	}
	
}
