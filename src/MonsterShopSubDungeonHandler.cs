/*
 * Runs the monster shop. When its trigger fires and no bought enemy is recorded, it shows a speech
 * bubble with a No button, plus a Yes button only if the player has at least 3 gold. Yes raises
 * MonsterShopBuyEvent, which spends 3 gold and spawns a random enemy at the player's level at
 * (2,1) on the current grid. The spawn handler records that enemy. Death, petrification or quiet
 * removal clears it, which allows the offer to appear again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MonsterShopSubDungeonHandler : GameEventHandler
{
	private GridLevel grid;
	private EnemyBase enemy;
	public MonsterShopSubDungeonHandler() : base(5)
	{
		this.typeList.Add(typeof(MonsterShopSubDungeonEvent));
		this.typeList.Add(typeof(MonsterShopBuyEvent));
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(EnemyPetrifyEvent));
		this.typeList.Add(typeof(EnemyQuietRemoveEvent));
	}
	public virtual void ProcessGameEvent(MonsterShopSubDungeonEvent _event) {
		this.grid = GameManager.gridManager.CurrentGrid;
		// While a bought enemy is recorded, the trigger does nothing.
		if (this.enemy == null) {
			List<ButtonBase> list = new List<ButtonBase>();
			// Integer Random.Range excludes 7, giving 0 to 6. The key gets a single digit after
			// "0", so 4 selects DungeonSign_MonsterShop04.
			string signIndex = Mathf.FloorToInt(UnityEngine.Random.Range(0, 7)).ToString();
			string stringKey = "DungeonSign_MonsterShop0" + signIndex;
			string signText = TextManager.getTextManager().GetText(stringKey);
			SpriteBase face = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3078, 1f, 1f);
			// Anchors the bubble at the centre of the trigger's cell in world space.
			Vector2 worldSpacePos = new Vector2(_event.item.gridX + 0.5f + this.grid.transform.position.x, _event.item.gridY + 0.5f + this.grid.transform.position.y);
			PaperTextButton noButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
			list.Add(noButton);
			if (GameManager.player.Gold >= 3) {
				PaperTextButton yesButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
				yesButton.AddEvent(MouseEventType.mouseRelease, typeof(MonsterShopBuyEvent), new object[0]);
				list.Add(yesButton);
			}
			SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(signText, list, face, ImageAlign.left, worldSpacePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
		}
	}
	/// <summary>
	/// Picks one of nine enemy types with equal chance, since Range(0, Count) excludes Count.
	/// </summary>
	private Type PickEnemy() {
		List<Type> enemyTypes = new List<Type>();
		enemyTypes.Add(typeof(Zombie));
		enemyTypes.Add(typeof(Warlock));
		enemyTypes.Add(typeof(Serpent));
		enemyTypes.Add(typeof(MeatMan));
		enemyTypes.Add(typeof(Bandit));
		enemyTypes.Add(typeof(Wraith));
		enemyTypes.Add(typeof(Goblin));
		enemyTypes.Add(typeof(DragonSpawn));
		enemyTypes.Add(typeof(Gorgon));
		return enemyTypes[UnityEngine.Random.Range(0, enemyTypes.Count)];
	}
	public virtual void ProcessGameEvent(MonsterShopBuyEvent _event) {
		EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 3));
		// The cell (2,1) must match the cell read back in the EnemySpawnEvent handler.
		EventManager.AddEvent(new EnemySpawnEvent(this.PickEnemy(), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new AnimBlinkEvent(new GridPos(2, 1), 0.001f));
	}
	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
		// Only spawns on the grid stored when the shop was opened count; grid stays null until the
		// first trigger.
		if (this.grid != null && _event.parentLevel == this.grid) {
			this.enemy = GameManager.gridManager.CurrentGrid.GetEnemy(2, 1);
		}
	}
	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		if (_event.enemy == this.enemy) {
			this.enemy = null;
		}
	}
	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event) {
		if (_event.enemy == this.enemy) {
			this.enemy = null;
		}
	}
	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event) {
		if (_event.enemy == this.enemy) {
			this.enemy = null;
		}
	}
}
