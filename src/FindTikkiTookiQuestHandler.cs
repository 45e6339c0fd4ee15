/*
 * The handler watches an encounter with five TikkiTooki enemy types. A damaging melee hit from any
 * of them sets tookDamage and shows a failure line. Petrifying or wand-slaying one of them places
 * a quest trigger tied to FindTikkiTookiEvent and an altar on its cell. Killing TikkiTooki05 does
 * the same, but only while no hit has landed and the quest is open. FindTikkiTookiEvent completes
 * the quest once and converts the god. After completion, the first qualifying stairs trip into the
 * main dungeon swaps the arrival stairs for an altar and grants piety.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindTikkiTookiQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// This flag is set once the post-quest altar has replaced a stairs pickup, so at most one such
	/// altar is spawned.
	/// </summary>
	private bool altarSpawn;

	/// <summary>
	/// The first damaging hit sets this flag and nothing here clears it, so after that
	/// TikkiTooki05's death no longer spawns the trigger. The petrify and wand paths don't read it.
	/// </summary>
	private bool tookDamage;

	/// <summary>
	/// Membership is checked against the exact runtime type from GetType, so subclasses of these
	/// five types don't match.
	/// </summary>
	private List<Type> enemyTypes;

	private GodTikkiTooki god = new GodTikkiTooki();

	public FindTikkiTookiQuestHandler(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		typeList.Add(typeof(FindTikkiTookiEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyPetrifyEvent));
		typeList.Add(typeof(SlayWandEnemyEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
		typeList.Add(typeof(RevealEvent));
		enemyTypes = new List<Type>();
		enemyTypes.Add(typeof(TikkiTooki01));
		enemyTypes.Add(typeof(TikkiTooki02));
		enemyTypes.Add(typeof(TikkiTooki03));
		enemyTypes.Add(typeof(TikkiTooki04));
		enemyTypes.Add(typeof(TikkiTooki05));
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// Only TikkiTooki01 speaks when revealed. IsEnemy is checked first, so GetEnemy is only
		// called on an occupied cell.
		if (GameManager.gridManager.CurrentGrid.IsEnemy(_event.xGridPos, _event.yGridPos) && GameManager.gridManager.CurrentGrid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TikkiTooki01))
		{
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("EnemySpeech_TikkiTooki_Avatar");
			string filename = "textures/Portraits/Enemy/Goblin";
			// The portrait uses the Goblin portrait texture with a 128 by 128 source rectangle at
			// the origin.
			SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(filename, new Vector4(0f, 0f, 128f, 128f), 2f, 2f);
			Vector2 pos = new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos);
			// This bubble is registered as a popup panel, unlike the other bubbles in this
			// handler, which are only created.
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
	}

	public virtual void ProcessGameEvent(FindTikkiTookiEvent _event)
	{
		// Complete makes this run once even if several triggers were spawned, for example by both
		// a petrify and a wand slay.
		if (!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Released"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
			EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), god, 0));
		}
	}

	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		// Only hits with dealsDamage set count. A hit with dealsDamage false leaves tookDamage
		// unchanged.
		if (_event.dealsDamage && enemyTypes.Contains(_event.enemy.GetType()))
		{
			tookDamage = true;
			// The failure line is shown again on every damaging hit, not just the first.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Failed"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		if (enemyTypes.Contains(_event.enemy.GetType()))
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Petrify"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
			// These events remove a wall at the enemy's cell, then place the trigger and the altar
			// there. The wand path below spawns the same three events.
			EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
			EventManager.AddEvent(new QuestTriggerSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), typeof(FindTikkiTookiEvent), "textures/Blank"));
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), god));
		}
	}

	public virtual void ProcessGameEvent(SlayWandEnemyEvent _event)
	{
		// This gives the same outcome and the same Petrify text as EnemyPetrifyEvent.
		if (enemyTypes.Contains(_event.enemy.GetType()))
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Petrify"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
			EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
			EventManager.AddEvent(new QuestTriggerSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), typeof(FindTikkiTookiEvent), "textures/Blank"));
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), god));
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Only TikkiTooki05 counts here, and only if the quest is still open and no damaging hit
		// has been recorded.
		if (!parentQuest.Complete && !tookDamage && _event.enemy.GetType() == typeof(TikkiTooki05))
		{
			EventManager.AddEvent(new QuestTriggerSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), typeof(FindTikkiTookiEvent), "textures/Blank"));
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), god));
		}
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// This runs only after completion and only for stairs leading into the main dungeon.
		// altarSpawn limits it to one altar.
		if (!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			List<PickupBase> list = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase pickupBase = null;
			foreach (PickupBase item in list)
			{
				// The match uses the exact runtime type, so subclasses of DungeonStairsInteraction
				// are skipped.
				if (item.GetType() == typeof(DungeonStairsInteraction))
				{
					pickupBase = item;
					break;
				}
			}
			// If no stairs pickup is on the arrival cell, altarSpawn stays false and the next
			// qualifying trip tries again.
			if (pickupBase != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, pickupBase);
				pickupBase.Kill();
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
