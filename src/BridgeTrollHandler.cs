/*
 * Drives the bridge troll encounter through four event types. When a BridgeTroll spawn event
 * arrives, it stores the grid and the spawned enemy and gives the enemy a PacifistEffect carrying
 * a BridgeTrollEvent; handling that event opens a speech bubble with think, kill and pay buttons.
 * Kill raises BridgeTrollFightEvent, which removes the pacifist effect, and pay raises
 * BridgeTrollPaidEvent, which charges 20 gold and quietly removes the troll or shows a refusal.
 * The later handlers read bridgeTroll without checking it, so the spawn event must be handled
 * first.
 */
using System.Collections.Generic;
using UnityEngine;
public class BridgeTrollHandler : GameEventHandler
{
	private int bridgeX;
	private int bridgeY;
	protected EnemyBase bridgeTroll;
	private GridLevel grid;
	public BridgeTrollHandler() : base(5)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(BridgeTrollPaidEvent));
		typeList.Add(typeof(BridgeTrollEvent));
		typeList.Add(typeof(BridgeTrollFightEvent));
	}
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Other enemy spawns leave grid and bridgeTroll unchanged.
		if (_event.enemyType == typeof(BridgeTroll))
		{
			grid = _event.parentLevel;
			bridgeTroll = grid.GetEnemy(_event.gridX, _event.gridY);
			if (bridgeTroll != null)
			{
				bridgeTroll.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(bridgeTroll.Effects, new BridgeTrollEvent()));
			}
		}
	}
	public virtual void ProcessGameEvent(BridgeTrollPaidEvent _event)
	{
		// The threshold is inclusive, so exactly 20 gold pays. Gold is spent through a queued
		// SpendGoldEvent, and the troll's removal is queued after the bubble.
		if (GameManager.player.Gold >= 20)
		{
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 20));
			// The bubble sits at the centre of the troll's cell plus the grid's world offset: a
			// troll at (3,7) on a grid at (10,0) gives (13.5, 7.5).
			Vector2 bubblePos = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Paid"), bridgeTroll.GetPortrait(2.00f, 2.00f), ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new EnemyQuietRemoveEvent(bridgeTroll));
		}
		else
		{
			Vector2 bubblePos = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_FailPaid"), bridgeTroll.GetPortrait(2.00f, 2.00f), ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	public virtual void ProcessGameEvent(BridgeTrollFightEvent _event)
	{
		Vector2 bubblePos = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Fight"), bridgeTroll.GetPortrait(2.00f, 2.00f), ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		bridgeTroll.Effects.RemoveEffect(typeof(PacifistEffect));
	}
	public virtual void ProcessGameEvent(BridgeTrollEvent _event)
	{
		List<ButtonBase> buttons = new List<ButtonBase>();
		// The think button gets no event, so it leads to neither outcome.
		PaperTextButton button = PaperTextButton.CreateNew((float)2.800, (float)0.8000, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_ThinkButton"), 2, "fonts/DDCalli_18");
		buttons.Add(button);
		button = PaperTextButton.CreateNew((float)2.800, (float)0.8000, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_KillButton"), 2, "fonts/DDCalli_18");
		button.AddEvent(MouseEventType.mouseRelease, typeof(BridgeTrollFightEvent), new object[0]);
		buttons.Add(button);
		button = PaperTextButton.CreateNew((float)2.800, (float)0.8000, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_PayButton"), 2, "fonts/DDCalli_18");
		button.AddEvent(MouseEventType.mouseRelease, typeof(BridgeTrollPaidEvent), new object[0]);
		buttons.Add(button);
		Vector2 bubblePos = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll"), buttons, bridgeTroll.GetPortrait(2.00f, 2.00f), ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
	}
}
