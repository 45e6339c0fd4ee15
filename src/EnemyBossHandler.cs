/*
 * Shows a boss's speech once, when a revealed boss on the current grid is checked. Reveals of
 * enemy cells and boss moves both queue EnemyCheckTalkEvent, and this handler processes those
 * events. After a real player death, a flag suppresses every later speech from this handler
 * instance.
 */
using UnityEngine;

public class EnemyBossHandler : GameEventHandler
{
	bool playerIsDead;

	public EnemyBossHandler() : base(55)
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(EnemyCheckTalkEvent));
		typeList.Add(typeof(PlayerDeathEvent));
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
		{
			EventManager.AddEvent(new EnemyCheckTalkEvent(_event.grid,_event.xGridPos,_event.yGridPos));
		}
	}

	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if (_event.playerActuallyDied)
		{
			playerIsDead = true;
		}
	}


	public virtual void ProcessGameEvent(EnemyCheckTalkEvent _event)
	{
		if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos) &&
			_event.grid.IsRevealed(_event.xGridPos, _event.yGridPos))
		{
			if (_event.grid == GameManager.gridManager.CurrentGrid)
			{
				EnemyBoss enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) as EnemyBoss;

				if (enemy != null)
				{
					// A null or empty speech is marked as spoken, so no bubble is ever shown for
					// that boss.
					if (enemy.Speech == null)
					{
						enemy.hasSpoken = true;
					}
					else if (enemy.Speech.Length <= 0)
					{
						enemy.hasSpoken = true;
					}

					if (!enemy.HasSpoken && !playerIsDead)
					{
						// The bubble is anchored at the cell centre offset by the grid's world
						// position; for example, cell (3,2) on a grid at (10,0) gives (13.5, 2.5).
						SpeechBubblePanel.CreateNew (enemy.Speech, enemy.GetSprite(1,1), ImageAlign.left,new Vector2(enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, global::SpeechBubbleType.speech);
						enemy.HasSpoken = true;

						if (enemy.ShowCodex)
						{
							EventManager.AddEvent(new CodexAddBossEntryEvent(enemy.GetType().ToString()));
						}
					}
				}
			}
		}
	}
}
