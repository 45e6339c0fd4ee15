/*
 * Scripts the Dragon Isle encounter through events. It records which level DragonIsleBoss spawns
 * into and keeps that level's stairs closed until DragonSpawnBoss dies. It opens the wall at
 * (3,16) once DragonSpawnGuards have died or been quietly removed twice in total. Blocked stairs
 * send the player back by switching to the stairs' own level and moving pending MoveEvents onto
 * the stairs cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragonIsleHandler : GameEventHandler {
	/// <summary>
	/// Set when DragonSpawnBoss dies; until then, descending into bossGrid is refused.
	/// </summary>
	bool stairsAllowed;
	/// <summary>
	/// Lets the Descend bubble appear only on the first permitted descent.
	/// </summary>
	bool firstDescent;
	/// <summary>
	/// The level outside the main dungeon that DragonIsleBoss spawned into; stairs events compare
	/// their destination against it.
	/// </summary>
	GridLevel bossGrid;
	/// <summary>
	/// Counts guard deaths and quiet removals together.
	/// </summary>
	int guardsKilled;
	/// <summary>
	/// Where the player was last turned back; used to place a bubble when DragonSpawnBoss dies.
	/// </summary>
	GridPos stairsPos;

	public DragonIsleHandler() : base(5) {
		firstDescent = true;
		stairsAllowed = false;
		stairsPos = new GridPos();
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyQuietRemoveEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		if (_event.enemy.GetType() == typeof(DragonSpawnGuard)) {
			guardsKilled++;
			// The test is equality, not >=, so the wall removal fires once even though four guards
			// are spawned. The quiet-remove handler below shares this counter.
			if (guardsKilled == 2) {
				EventManager.AddEvent(new WallRemoveEvent(bossGrid, new GridPos(3,16)));
			}
		}

		if (_event.enemy.GetType() == typeof(DragonSpawnBoss)) {
			stairsAllowed = true;
			SpeechBubbleType type = SpeechBubbleType.game_event;
			// An x of -1 is taken to mean no blocked stairs position was recorded; the bubble is
			// still created, but with type none.
			if (stairsPos.x == -1) {
				type = SpeechBubbleType.none;
			}
			// Bubbles sit at grid cell centres (+0.5), shifted by the current grid's world
			// position.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Kill02"), null, ImageAlign.left, new Vector2(stairsPos.x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, stairsPos.y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, type);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Kill"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new MusicIntroLoopThemeEvent("DragonIsleIntro_2", "DragonIsleLoop_2", 0.0f));
		}

		if (_event.enemy.GetType() == typeof(DragonIsleBoss)) {
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal03"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal02"), _event.enemy.GetSprite(1.0f, 1.0f), ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal01"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}

	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event) {
		if (_event.enemy.GetType() == typeof(DragonSpawnGuard)) {
			guardsKilled++;
			if (guardsKilled == 2) {
				EventManager.AddEvent(new WallRemoveEvent(bossGrid, new GridPos(3,16)));
			}
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
		if (_event.enemyType == typeof(DragonIsleBoss)) {
			// A DragonIsleBoss spawned into the main dungeon is removed at once without a death
			// event. Only a spawn in another level sets bossGrid.
			if (_event.parentLevel.IsMainDungeon) {
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
			}
			else {
				bossGrid = _event.parentLevel;
			}
		}
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event) {
		// On refusal, the handler switches back to the stairs' level and rewrites every
		// unprocessed MoveEvent to the stairs cell, so the player stays on the stairs instead of
		// entering bossGrid.
		if (_event.stairs.destination == bossGrid && !stairsAllowed) {
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
			List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
			foreach (GameEvent g in moveEvents) {
				MoveEvent m = (MoveEvent)g;
				m.xGridPos = _event.stairs.gridX;
				m.yGridPos = _event.stairs.gridY;
			}
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Forbidden"), null, ImageAlign.left, new Vector2(_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			// Saved so the later kill bubble can point at these stairs.
			stairsPos = new GridPos(_event.stairs.gridX, _event.stairs.gridY);
		}
		// stairsAllowed is never changed by the first block, so at most one of the two blocks runs
		// for an event.
		if (_event.stairs.destination == bossGrid && stairsAllowed && firstDescent) {
			firstDescent = false;
			// Placed in the destination level at destPos, where the player is arriving.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Descend"), null, ImageAlign.left, new Vector2(_event.stairs.destPos.x + 0.5f + _event.stairs.destination.transform.position.x, _event.stairs.destPos.y + 0.5f + _event.stairs.destination.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
}
