/*
 * Shows one-time speech bubbles as the player crosses a tutorial corridor, plus a bubble at every
 * enemy spawn and death. The MoveEvent triggers test only the column x that a main-dungeon move
 * lands on, and each has its own flag so it fires once. Reaching column 13 also reveals a 7 by 7
 * block of tiles from that column onward.
 */
using UnityEngine;

public class Tutorial04Handler : GameEventHandler
{
	/// <summary>
	/// One-shot flags for the MoveEvent bubbles; each is set when its bubble first shows and is
	/// never cleared.
	/// </summary>
	private bool spawn;
	private bool glyph;
	private bool sword;
	private bool shield;
	private bool mana1;
	private bool mana2;
	private bool potion;
	private bool goat;
	
	public Tutorial04Handler() : base(5)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(MoveEvent));
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Fires on every spawn, with the bubble placed at the player's tile rather than at the
		// spawned enemy.
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign026"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Fires on every death, centred on the dead enemy's tile plus the grid's world offset.
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign034"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		// Any row counts, since only xGridPos is tested: the first main-dungeon move into column 3
		// shows this bubble.
		if(!glyph && _event.xGridPos == 3 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign027"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			glyph = true;
		}
		if(!sword && _event.xGridPos == 5 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign028"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			sword = true;
		}
		if(!shield && _event.xGridPos == 6 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign029"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			shield = true;
		}
		if(!mana2 && _event.xGridPos == 9 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign031"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			mana2 = true;
		}
		if(!potion && _event.xGridPos == 10 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign032"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			potion = true;
		}
		if(!goat && _event.xGridPos == 13 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			// This bubble sits three tiles right of the move target: a move to (13,2) on a grid at
			// the origin places it at (16.5, 2.5).
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign033"), null, ImageAlign.left, new Vector2(_event.xGridPos+3 + 0.5f +GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			goat = true;
			// Reveals columns 13 to 19 and rows 0 to 6, 49 tiles in all. Each gets a reveal
			// animation with a random delay between 0 and 0.5, queued before its RevealEvent.
			for(int i = 13; i < 20; i++)
			{
				for(int j = 0; j < 7; j++)
				{
					EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(i,j), UnityEngine.Random.Range(0f, 0.5f)));
					EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, i, j));
				}
			}
		}
	}
}
