/*
 * Scripts the minotaur dungeon from enemy deaths by counting kills on the main dungeon level and
 * showing speech bubbles along the way. From the twentieth kill on, each kill moves the minotaur
 * boss next to the player. Death handling only queues a MinotaurMoveEvent, and the second handler
 * runs the move, so killNum is the state both paths share. The handler unregisters itself when the
 * boss dies.
 */
using UnityEngine;

public class MinotaurDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Kills counted on the main dungeon level; 20 is the point where the minotaur starts moving,
	/// and the count can be forced up to it.
	/// </summary>
	int killNum = 0;
	GridLevel grid;

	public MinotaurDungeonHandler() : base(5)
	{
		typeList.Add (typeof(EnemyDeathEvent));
		typeList.Add (typeof(MinotaurMoveEvent));
	}

	public virtual void ProcessGameEvent(MinotaurMoveEvent _event){
		EnemyBoss minos = _event.minos;
		// The retreat animation starts from the position read before MoveTo runs, so these two
		// steps must stay in this order.
		EventManager.AddEvent( new AnimRetreatEvent(new GridPos(minos.GridPosX, minos.GridPosY),_event.pos, 0.35f));
		minos.MoveTo (_event.pos.x, _event.pos.y);
		// Only an exact 20 queues the talk check, so it fires for the move queued when the count
		// reaches 20 and not on later moves.
		if (killNum == 20) {
			EventManager.AddEvent( new EnemyCheckTalkEvent(minos.ParentLevel, minos.GridPosX, minos.GridPosY) );
		}
	}

	public virtual void ProcessGameEvent (EnemyDeathEvent _event)
	{
		// The boss's own death ends the script, so the handler unregisters and ignores the event.
		if (_event.enemy.GetType() == typeof(MinotaurBoss)) {
			EventManager.RemoveHandler (this);
			return;
		}
		if (_event.enemy.ParentLevel.IsMainDungeon) {
			killNum++;
			EnemyBoss minos = null;
			// Scans every cell for the MinotaurBoss; if several matched, the last one in
			// column-by-column order would be kept.
			for (int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++) {
				for (int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++) {
					EnemyBase tile = _event.enemy.ParentLevel.GetEnemy (i, j);
					if (tile == null) {
						continue;					
					} else if (tile.GetType () != typeof(MinotaurBoss)) {
						continue;
					}
					minos = (EnemyBoss)tile;
				}
			}
			// Once the minotaur has spoken, the count jumps to 20, which skips the bubbles and
			// makes it move on this kill.
			if (minos.HasSpoken && killNum < 20) {
				killNum = 20;
			}
			if (!minos.HasSpoken) {
				// Kills 10 and 15 show narration at a fixed spot. Kills 17 to 19 show the
				// minotaur's sprite at its cell centre, offset by the current grid's world
				// position.
				if (killNum == 10) {
					SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_01"), null, ImageAlign.left, new Vector2(5, 8), SpeechBubbleAlign.none, SpeechBubbleType.none);
				}
				if (killNum == 15) {
					SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_02"), null, ImageAlign.left, new Vector2(5, 8), SpeechBubbleAlign.none, SpeechBubbleType.none);
				}
				if (killNum == 17) {
					SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_03"),  minos.GetSprite(1f, 1f), ImageAlign.left, new Vector2(minos.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, minos.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
				}
				if (killNum == 18) {
					SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_04"),  minos.GetSprite (1f, 1f), ImageAlign.left,new Vector2(minos.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, minos.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
				}
				if (killNum == 19) {
					SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("DungeonSign_MinotaurDungeon_05"),  minos.GetSprite (1f, 1f), ImageAlign.left, new Vector2 (minos.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, minos.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
				}

			}
			if (killNum >= 20) {
				GridPos killPos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);
				// While a clear cell near the player is picked, the victim's cell is unwalled and
				// marked destructible; afterwards it becomes passable.
				_event.enemy.ParentLevel.SetGridFlags(killPos, _event.enemy.ParentLevel.GetGridFlags(killPos) & ~GridFlags.Wall);
				_event.enemy.ParentLevel.SetGridFlags(killPos, _event.enemy.ParentLevel.GetGridFlags(killPos) | GridFlags.Destructible);
				GridPos randomPos = minos.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);
				_event.enemy.ParentLevel.SetGridFlags(killPos, _event.enemy.ParentLevel.GetGridFlags(killPos) & ~GridFlags.Destructible);
				_event.enemy.ParentLevel.SetGridFlags(killPos, _event.enemy.ParentLevel.GetGridFlags(killPos) | GridFlags.Passable);
				EventManager.AddEvent( new MinotaurMoveEvent(minos, randomPos));
			}
		}
	}
}
