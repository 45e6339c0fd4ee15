/*
 * Supplies default puzzle dungeon behaviour for three event types. Enemy spawn and player death
 * are empty virtual hooks that subclasses can override. A puzzle victory raises the player and
 * dungeon victory events. It then shows a completion bubble at the grid centre whose leave button
 * raises a DungeonExitEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public class BasePuzzleHandler : GameEventHandler
{
	public BasePuzzleHandler()
		: base(1)
	{
		typeList.Add(typeof(PuzzleVictoryEvent));
		typeList.Add(typeof(PlayerDeathEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
	}
	
	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
	}

	public virtual void ProcessGameEvent(PuzzleVictoryEvent _event)
	{		
		// The player victory event is queued before the dungeon victory event.
		EventManager.AddEvent(new PlayerVictoryEvent());
		EventManager.AddEvent(new DungeonVictoryEvent());
		
		List<ButtonBase> buttonList = new List<ButtonBase>();
		PaperTextButton continueButton = PaperTextButton.CreateNew(5.6f, 0.8f, TextManager.getTextManager().GetText("Puzzle_Dungeon_Leave"), 2, "fonts/DDCalli_18");
		// The exit event carries no arguments.
		continueButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonExitEvent), new object[0]);
		buttonList.Add(continueButton);
		
		string text = TextManager.getTextManager().GetText("Puzzle_Dungeon_Completion");
		SpriteBase portrait = null;
		// Integer halves of the block counts give the centre cell, for example 7 by 5 blocks gives
		// (3,2).
		Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid,
			GameManager.gridManager.CurrentGrid.xBlocks / 2,
			GameManager.gridManager.CurrentGrid.yBlocks / 2);
		
		// The created panel is not kept or passed on here.
		SpeechBubblePanel.CreateNew(text, buttonList, portrait, ImageAlign.left, position,
			SpeechBubbleAlign.none, SpeechBubbleType.none);
	}
}
