/*
 * Watches the assassin boss fight and can block leaving the dungeon. Each enemy death rescans
 * every cell of the current grid: unstoppable is true only when the scan finds no enemy, and
 * venomSpawned latches once a SilverAssassinBoss3 has died. On a DungeonExitEvent under survival
 * scoring, with that boss dead and enemies still on the grid, the exit is cancelled and a speech
 * bubble is shown.
 */
using UnityEngine;

public class SilverAssassinHandler : GameEventHandler
{
	/// <summary>
	/// Set once the final assassin form dies and never cleared here.
	/// </summary>
	private bool venomSpawned;

	private bool unstoppable;

	private GridLevel bossGrid;

	public SilverAssassinHandler() : base(5)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(DungeonExitEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverAssassinBoss3))
		{
			this.venomSpawned = true;
		}
		// Reset before every scan, so the flag reflects only the latest death; a single enemy on
		// any cell clears it.
		this.unstoppable = true;
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
		{
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
			{
				if (GameManager.gridManager.CurrentGrid.IsEnemy(i, j))
				{
					this.unstoppable = false;
				}
			}
		}
	}

	public virtual void ProcessGameEvent(DungeonExitEvent _event)
	{
		ScoreHandler scoreHandler = (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler));
		// All three conditions must hold; for example, survival scoring, boss 3 dead and one enemy
		// left cancels the exit.
		if (scoreHandler.scoreData.survival && this.venomSpawned && !this.unstoppable)
		{
			_event.cancelled = true;
			string text = TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_02_1");
			SpeechBubblePanel poolObject = SpeechBubblePanel.CreateNew(text, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(poolObject));
		}
	}
}
