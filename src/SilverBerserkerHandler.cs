/*
 * Adds the berserker dungeon's flavour through three events. The first reveal of a
 * SilverBerserkerBoss adds its codex entry if ShowCodex allows and registers a speech bubble with
 * two name buttons. Every other spawned enemy gets one of six random names and a blink effect, and
 * each boss blink adds 5 damage and may show one of four taunts. bossRevealed and blinkProg are
 * its only state, so the reveal speech and each taunt appear at most once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SilverBerserkerHandler : GameEventHandler
{
	/// <summary>
	/// Latches on the first boss reveal so that the speech and codex entry are not repeated.
	/// </summary>
	private bool bossRevealed;

	/// <summary>
	/// Counts boss blinks; taunts show only at counts 1 through 4, and later blinks only add
	/// damage.
	/// </summary>
	private int blinkProg;

	public SilverBerserkerHandler() : base(5)
	{
		this.typeList.Add(typeof(RevealEvent));
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyBlinkEvent));
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// The null test comes first, so GetType is never called on an empty cell; GetEnemy is
		// looked up again for each check.
		if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(SilverBerserkerBoss) && !this.bossRevealed)
		{
			if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).ShowCodex)
			{
				EventManager.AddEvent(new CodexAddBossEntryEvent(_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType().ToString()));
			}
			this.bossRevealed = true;
			string text = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker");
			List<ButtonBase> buttonList = new List<ButtonBase>();
			SpriteBase image = null;
			// The anchor is the revealed cell's centre plus the grid's world offset, so cell (3,7)
			// on a grid at (10,0) gives (13.5,7.5).
			Vector2 pos = new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			// The buttons are labelled with berserk names 01 and 05, and no events are attached to
			// them here.
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("EnemyName_BerserkName01"), 2, "fonts/DDCalli_18");
			buttonList.Add(paperTextButton);
			PaperTextButton paperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("EnemyName_BerserkName05"), 2, "fonts/DDCalli_18");
			buttonList.Add(paperTextButton2);
			SpeechBubblePanel poolObject = SpeechBubblePanel.CreateNew(text, buttonList, image, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(poolObject));
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Every non-boss spawn is renamed and given blink, including spawns queued during play.
		if (_event.enemyType != typeof(SilverBerserkerBoss))
		{
			// The enemy is read back from the grid at the spawn cell, which requires the spawn to
			// have placed it there already.
			EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			// With int arguments the upper bound is excluded, giving 0 to 5, one value for each of
			// the six cases.
			switch (UnityEngine.Random.RandomRange(0, 6))
			{
			case 0:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName01");
				break;
			case 1:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName02");
				break;
			case 2:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName03");
				break;
			case 3:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName04");
				break;
			case 4:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName05");
				break;
			case 5:
				enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName06");
				break;
			}
			enemy.Effects.AddEffect(typeof(BlinkEffect));
		}
	}

	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverBerserkerBoss))
		{
			// Damage grows with every blink and has no cap, so after 6 blinks a boss with 30
			// damage reaches 60.
			_event.enemy.Damage += 5;
			this.blinkProg++;
			// Taunt bubbles are created directly and, unlike the reveal speech, are not registered
			// as popups.
			if (this.blinkProg == 1)
			{
				string tauntText = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_01");
				// Anchored at the centre of the boss's cell at the moment of the blink.
				SpeechBubblePanel tauntBubble = SpeechBubblePanel.CreateNew(tauntText, null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (this.blinkProg == 2)
			{
				string tauntText = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_02");
				SpeechBubblePanel tauntBubble = SpeechBubblePanel.CreateNew(tauntText, null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (this.blinkProg == 3)
			{
				string tauntText = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_03");
				SpeechBubblePanel tauntBubble = SpeechBubblePanel.CreateNew(tauntText, null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (this.blinkProg == 4)
			{
				string tauntText = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_04");
				SpeechBubblePanel tauntBubble = SpeechBubblePanel.CreateNew(tauntText, null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
		}
	}
}
