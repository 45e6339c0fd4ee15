/*
 * Tracks walls around a boss fight. When an altar spawns, it records the current wall count. When
 * a strict subclass of EnemyBoss dies, it shows a speech bubble at grid cell (5,4) that compares
 * the current count with the recorded one.
 */
using System;
using UnityEngine;

public class BinlorPuzzleHandler : GameEventHandler
{
	private int startCount;
	private Type dungeonType;
	public BinlorPuzzleHandler() : base(5)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(AltarSpawnEvent));
		this.startCount = 0;
	}
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
		{
			// The current wall count is format argument 0 and the recorded start count is argument
			// 1. Without a prior AltarSpawnEvent, the start count is still 0.
			string text = string.Format(TextManager.getTextManager().GetText("Puzzle_Binlor03_Walls"), GameManager.gridManager.CurrentGrid.CountWalls(), this.startCount);

            SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16387, 1f, 1f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 5, 4);
			SpeechBubblePanel.CreateNew(text, spriteFromNumber, ImageAlign.left, bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
		this.startCount = GameManager.gridManager.CurrentGrid.CountWalls();
	}
}
