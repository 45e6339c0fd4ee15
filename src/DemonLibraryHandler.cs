/*
 * Runs the Demon Library's boss logic as game events arrive. Spawn events fill the list of demon
 * bosses and remember the level where an AvatarBoss appears outside the main dungeon; an
 * AvatarBoss spawned in the main dungeon is removed at once. Each main-dungeon boss death counts
 * toward five. The first four deaths grant death protection to a random survivor, and the fifth
 * shifts the music, shows signs and opens flagged walls. Hitting the AvatarBoss spawns mimics, and
 * its death brings an AvatarWatcher that speaks and then vanishes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class DemonLibraryHandler: GameEventHandler
{
	/// <summary>
	/// Counts boss deaths in the main dungeon so far; the fifth one triggers the finale.
	/// </summary>
	protected int killNum;

	/// <summary>
	/// The level where the AvatarBoss spawned outside the main dungeon. SpawnPlants acts only while
	/// this level is the current grid.
	/// </summary>
	protected GridLevel bossGrid;

	/// <summary>
	/// Holds the live demon bosses, which are added on spawn and removed on death. Death protection
	/// is handed to a survivor drawn from this list.
	/// </summary>
	protected List<EnemyBase> bossList;

	public DemonLibraryHandler(): base(5)
	{
		this.typeList.Add(typeof (EnemyDeathEvent));
		this.typeList.Add(typeof (EnemySpawnEvent));
		this.typeList.Add(typeof (PlayerDealMeleeDamageEvent));
		this.typeList.Add(typeof (PlayerDealSpellDamageEvent));
		this.typeList.Add(typeof (AvatarWatcherEvent));
		this.bossList = new List<EnemyBase>();
		return;
	}

	/// <summary>
	/// Picks at random from a one-entry list, so it always returns AvatarMimic.
	/// </summary>
	private Type PickPlant()
	{
		int index;
		List<Type> plants = new List<Type>();
		plants.Add(typeof (AvatarMimic));
		index = UnityEngine.Random.Range(0, plants.Count);
		return plants[index];
	}

	private void SpawnPlants(int _plantNum)
	{
		GridLevel level = GameManager.gridManager.CurrentGrid;
		if (level != this.bossGrid)
		{
			return;
		}
		int clearBlocks = level.CountClearBlocks();
		// The count is capped by the number of clear cells: asking for 5 with 3 clear blocks
		// spawns 3.
		if (clearBlocks < _plantNum)
		{
			_plantNum = clearBlocks;
		}
		for (int i = 0; i < _plantNum; i++)
		{
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			// The cell is flagged Occupied before its spawn is queued, so it already reads as
			// taken before the spawn event runs.
			level.terrain[pos.x, pos.y].Flags = level.terrain[pos.x, pos.y].Flags | GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(this.PickPlant(), 10, level, pos, null));
			EventManager.AddEvent(new AnimPoisonEvent(pos, 0f));
		}
		return;
	}

	public virtual void ProcessGameEvent(AvatarWatcherEvent _event)
	{
		GridLevel level = _event.actor.ParentLevel;
		List<ButtonBase> buttons = new List<ButtonBase>();
		String speech = String.Empty;
		speech = TextManager.getTextManager().GetText("EnemyBossSpeech_AvatarWatcher");
		SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
		// The bubble is anchored at the centre of the watcher's cell, offset by the current grid's
		// world position.
		Vector2 bubblePos = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		Int32 iD = 2;
		PaperTextButton okButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), iD, "fonts/DDCalli_18");
		buttons.Add(okButton);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(speech, buttons, portrait, ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		GridPos actorPos = new GridPos(_event.actor.GridPosX, _event.actor.GridPosY);
		// The watcher is removed quietly right after its speech is queued. An illusion-kill
		// animation plays on its old cell after a short random delay.
		EventManager.AddEvent(new EnemyQuietRemoveEvent(_event.actor));
		EventManager.AddEvent(new AnimIllusionKillEvent(actorPos, UnityEngine.Random.Range(0.01f, 0.5f)));
		return;
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof (AvatarBoss))
		{
			// An AvatarBoss death spawns an AvatarWatcher on the same level at a default GridPos.
			EventManager.AddEvent(new EnemySpawnEvent(typeof (AvatarWatcher), 10, _event.enemy.ParentLevel, new GridPos(), null));
		}
		if (_event.enemy.ParentLevel.IsMainDungeon && _event.enemy.IsBoss)
		{
			this.killNum++;
			// For kills one to four, the dead boss leaves the list and a random remaining boss
			// gains DeathProtectionEffect. For example, after the second kill three bosses remain
			// and one of them is picked.
			if (this.killNum < 5)
			{
				this.bossList.Remove(_event.enemy);
				EnemyBase survivor = this.bossList[UnityEngine.Random.Range(0, this.bossList.Count)];
				survivor.Effects.AddEffect(typeof (DeathProtectionEffect));
				EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(survivor.GridPosX, survivor.GridPosY), 0.1f));
			}
			// On the fifth kill this queues two music volume slides and shows two sign bubbles,
			// one at cell (10,10) and one on the last boss, before wall removal.
			if (this.killNum == 5)
			{
				EventManager.AddEvent(new MusicSlideVolumeEvent(0, 0f, 2f));
				EventManager.AddEvent(new MusicSlideVolumeEvent(1, 1f, 2f));
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DemonLibrary_02"), null, ImageAlign.left, new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DemonLibrary_01"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++)
				{
					for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++)
					{
						GridFlags flags = _event.enemy.ParentLevel.GetGridFlags(new GridPos(x, y));
						// Each cell whose flags have bit value 8 set is reset to just Destructible
						// and queued for removal. The no-piety removal event is used when a
						// BinlorHandler is registered.
						if (((int)flags & 8) > 0)
						{
							_event.enemy.ParentLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
							Type handlerType = typeof (BinlorHandler);
							GameEventHandler binlorHandler = EventManager.GetHandlerByType(handlerType);
							if (binlorHandler != null)
							{
								EventManager.AddEvent(new WallRemoveNoPietyEvent(_event.enemy.ParentLevel, new GridPos(x, y)));
							}
							else
							{
								EventManager.AddEvent(new WallRemoveEvent(_event.enemy.ParentLevel, new GridPos(x, y)));
							}
						}
					}
				}
				// The centre cell (10,10) is revealed unless its reveal level is already 2 or
				// more.
				if (_event.enemy.ParentLevel.terrain[10, 10].RevealLevel < 2)
				{
					EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, 10, 10));
				}
			}
		}
		return;
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Only the five demon types join bossList, and GetEnemy at the spawn cell supplies the
		// instance.
		if (_event.enemyType == typeof (DemonBoss1) || _event.enemyType == typeof (DemonBoss2) || _event.enemyType == typeof (DemonBoss3) || _event.enemyType == typeof (DemonBoss4) || _event.enemyType == typeof (DemonBoss5))
		{
			this.bossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
		}
		if (_event.enemyType == typeof (AvatarBoss))
		{
			// An AvatarBoss in the main dungeon is removed quietly; anywhere else, its level
			// becomes bossGrid for SpawnPlants.
			if (_event.parentLevel.IsMainDungeon)
			{
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
			}
			else
			{
				this.bossGrid = _event.parentLevel;
			}
		}
		return;
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// Each melee hit on the AvatarBoss asks for five mimics.
		if (_event.enemy.GetType() == typeof (AvatarBoss))
		{
			this.SpawnPlants(5);
		}
		return;
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		// Each spell hit on the AvatarBoss likewise asks for five mimics.
		if (_event.enemy.GetType() == typeof (AvatarBoss))
		{
			this.SpawnPlants(5);
		}
		return;
	}
}
