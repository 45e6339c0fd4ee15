/*
 * Runs the piety side of the JJ puzzles. The first PlayerPietyEvent scripts JehoraJeheyuHandler's
 * upcoming rolls and punishments for the dungeon type this handler was built with. Touching the
 * quest trigger trades 39 piety for 25 maximum health once; until then, it tells the player how
 * much piety is still missing.
 */
using System;
using UnityEngine;
public class JehoraPuzzleHandler : GameEventHandler
{
	private Type dungeonType;
	private bool triggered;
	private bool pietyMet;
	public JehoraPuzzleHandler(Type _dungeonType) : base(99)
	{
		typeList.Add(typeof(PlayerPietyEvent));
		typeList.Add(typeof(JehoraPuzzleEvent));
		dungeonType = _dungeonType;
		triggered = false;
		pietyMet = false;
	}
	public virtual void ProcessGameEvent(JehoraPuzzleEvent _event)
	{
		// Example: piety 25 shows the need bubble with 14. Piety 45 pays once, leaving 6, and
		// later touches show nothing.
		if (GameManager.player.Piety >= 39 && !pietyMet)
		{
			pietyMet = true;
			// Bubbles sit at the trigger cell's centre (plus 0.5), offset by the grid's world
			// position.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Puzzle_JJ01_PietyHave"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			GameManager.player.HealthMax += 25;
			GameManager.player.Piety -= 39;
		}
		if (!pietyMet)
		{
			SpeechBubblePanel.CreateNew(String.Format(TextManager.getTextManager().GetText("Puzzle_JJ01_PietyNeed"), 39 - GameManager.player.Piety), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	public virtual void ProcessGameEvent(PlayerPietyEvent _event)
	{
		if (!triggered)
		{
			triggered = true;
            // The cast requires a JehoraJeheyuHandler to be registered by the time the first piety
            // event arrives.
            JehoraJeheyuHandler handler = (JehoraJeheyuHandler)EventManager.GetHandlerByType(typeof(JehoraJeheyuHandler));
			if (dungeonType == typeof(JJPuzzleDungeon01))
			{
				for (int i = 0; i < 30; i++)
				{
					// A roll of 1 is never above happiness (minimum 5), so the next 30 rolls all
					// please the god with a gain of 3.
					handler.RollPrediction.Add(1);
				}
            }
			if (dungeonType == typeof(JJPuzzleDungeon02))
			{
				// Rolls of 20 exceed happiness (maximum 14), so this gives nine pleased-then-angry
				// pairs followed by nine angry rolls in a row.
				for (int i = 0; i < 9; i++)
				{
					handler.RollPrediction.Add(1);
					handler.RollPrediction.Add(20);
				}
				for (int i = 0; i < 9; i++)
				{
					handler.RollPrediction.Add(20);
				}
				// Scripted punishment order: poison, corrode, curse, weaken, poison, mana burn,
				// curse, weaken, then nine poisons.
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(6);
				handler.PunishNum.Add(9);
				handler.PunishNum.Add(3);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(1);
				handler.PunishNum.Add(9);
				handler.PunishNum.Add(3);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
				handler.PunishNum.Add(0);
            }
        }
    }
}
