/*
 * The handler runs a trial in three stages. The first FindTaurogEvent conceals everything outside
 * the trigger's 3x3 neighbourhood, removes the floor at (7,1), adds a wall at (7,2) and spawns
 * four TaurogGuardians. During the trial, each EnemyDeathEvent scans the grid: every enemy still
 * present gains DeathProtectionEffect, and once none are found the quest completes, both tiles are
 * restored, an altar rises at (7,7) and the god is converted. Later, the first qualifying stairs
 * trip into the main dungeon swaps the arrival stairs for an altar and grants piety.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindTaurogQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// The first FindTaurogEvent sets this flag. It blocks a second trigger and gates
	/// EnemyDeathEvent handling. It is cleared again on success, when Complete takes over as the
	/// guard.
	/// </summary>
	private bool trialBegins;

	/// <summary>
	/// This flag is set once the post-quest altar has replaced a stairs pickup, so at most one such
	/// altar is spawned.
	/// </summary>
	private bool altarSpawn;

	private GodTaurog god = new GodTaurog();

	public FindTaurogQuestHandler(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		typeList.Add(typeof(FindTaurogEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}

	public virtual void ProcessGameEvent(FindTaurogEvent _event)
	{
		// The trigger is ignored after completion or while a trial is already running.
		if (parentQuest.Complete || trialBegins)
		{
			return;
		}
		trialBegins = true;
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
		{
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
			{
				// A cell is concealed when x or y differs from the trigger by more than 1. For
				// example, a trigger at (7,7) leaves the nine cells from (6,6) to (8,8) untouched.
				if (Math.Abs(i - _event.item.gridX) > 1 || Math.Abs(j - _event.item.gridY) > 1)
				{
					GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
				}
			}
		}
		EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTaurog_Released"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
		// The floor is removed at (7,1) and a wall added at (7,2). The success branch reverses
		// both.
		EventManager.AddEvent(new FloorRemoveEvent(new GridPos(7, 1)));
		EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 2)));
		// Four guardians spawn at the corners (5,5), (9,5), (5,9) and (9,9) at the player's
		// current level. Each spawn cell then gets its own RevealEvent.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(9, 5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 9)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(9, 9)));
		EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 5, 5));
		EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 5));
		EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 5, 9));
		EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 9));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Deaths before the trial begins or after the quest completes are ignored.
		if (parentQuest.Complete || !trialBegins)
		{
			return;
		}
		// The flag stays true only if no cell on the whole grid reports an enemy.
		bool flag = true;
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
		{
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
			{
				if (GameManager.gridManager.CurrentGrid.IsEnemy(i, j))
				{
					flag = false;
					// Each enemy still found gets DeathProtectionEffect and its load animation.
					// This is applied again on every later death during the trial.
					GameManager.gridManager.CurrentGrid.GetEnemy(i, j).Effects.AddEffect(typeof(DeathProtectionEffect));
					EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(i, j), 0.1f));
				}
			}
		}
		if (flag)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
			trialBegins = false;
			// This bubble is fixed at the centre of cell (7,7), where the altar is spawned below.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTaurog_Passed"), null, ImageAlign.left, new Vector2(7.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 7.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
			// These two events restore the tiles changed when the trial began.
			EventManager.AddEvent(new FloorAddEvent(new GridPos(7, 1)));
			EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 2)));
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 7), god));
			EventManager.AddEvent(new ConvertGodEvent(typeof(TaurogHandler), god, 0));
		}
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// This runs only after completion and only for stairs whose destination is the main
		// dungeon. altarSpawn limits it to one altar.
		if (!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			// The search looks for a pickup whose exact runtime type is DungeonStairsInteraction.
			// Subclasses fail the GetType comparison.
			List<PickupBase> list = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase pickupBase = null;
			foreach (PickupBase item in list)
			{
				if (item.GetType() == typeof(DungeonStairsInteraction))
				{
					pickupBase = item;
					break;
				}
			}
			// If no stairs pickup is on the arrival cell, nothing happens and altarSpawn stays
			// false, so the next qualifying trip tries again.
			if (pickupBase != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, pickupBase);
				pickupBase.Kill();
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				// A piety grant of 20 accompanies the replacement altar.
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
