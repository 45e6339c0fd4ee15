/*
 * Drives the enemy ladder of GoldFighterDungeon. It keeps a target level, starting at 2, and
 * remembers the enemy spawned at that level. Each time that enemy dies or is petrified below level
 * 9, the target rises by one. A new target carrying a glyph appears, together with a companion one
 * level lower. When the level 9 target falls, a level 10 GoldFighterBoss is spawned at a clear
 * cell that is also revealed. The target then moves past 9, so neither branch fires again.
 */
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class GoldFighterHandler : GameEventHandler
{	
	private EnemyBase enemyTarget;
	private List<InventoryItem> glyphList;
	/// <summary>
	/// Level of the tracked enemy; it climbs from 2 to 9, then ends at 10 after a petrify or 11
	/// after a death.
	/// </summary>
	private int levelTarget = 2;

	public GoldFighterHandler(GridLevel _mainGrid) : base(10)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyPetrifyEvent));

		this.glyphList = new List<InventoryItem>();
		this.glyphList.Add(new FireballGlyph());
		this.glyphList.Add(new PetrifyGlyph());
		this.glyphList.Add(new MightGlyph());
		this.glyphList.Add(new FirstStrikeGlyph());
		this.glyphList.Add(new RevealGlyph());
		this.glyphList.Add(new WallBlastGlyph());
		this.glyphList.Add(new KnockBackGlyph());
		this.glyphList.Add(new SummonGlyph());
		// Opening wave: a level 2 Serpent carrying the first glyph, which becomes the target when
		// its spawn event is handled, plus three random level 1 enemies that are never tracked.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), this.levelTarget, _mainGrid, _mainGrid.GetRandomClearGridPos(2), this.GetGlyph()));
		EventManager.AddEvent(new EnemySpawnEvent(this.PickEnemy(), this.levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
        EventManager.AddEvent(new EnemySpawnEvent(this.PickEnemy(), this.levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
        EventManager.AddEvent(new EnemySpawnEvent(this.PickEnemy(), this.levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
    }

	private Type PickEnemy()
	{
		List<Type> enemies = new List<Type>();
		enemies.Add(typeof(Goat));
		enemies.Add(typeof(Warlock));
		enemies.Add(typeof(Serpent));
		enemies.Add(typeof(MeatMan));
		enemies.Add(typeof(GooBlob));
		enemies.Add(typeof(Wraith));
		enemies.Add(typeof(Goblin));
		enemies.Add(typeof(DragonSpawn));
		enemies.Add(typeof(Gorgon));
		enemies.Add(typeof(Golem));
		// Unity's integer Random.Range excludes its upper bound, so each of the ten types has
		// equal odds, Serpent included.
		return enemies[Random.Range(0, enemies.Count)];
	}

	private InventoryItem GetGlyph()
	{
		// Removing the pick means no glyph repeats. One glyph goes to the opening Serpent and one
		// to each rise from 2 to 9, seven more, so the eight entries are used up exactly.
		InventoryItem item = this.glyphList[Random.Range(0, this.glyphList.Count)];
		this.glyphList.Remove(item);
		return item;
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.level == this.levelTarget)
		{
			// Only a spawn at exactly the target level is recorded, so the companions one level
			// lower never replace the target.
			this.enemyTarget = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// This check comes before the rise below, so reaching 9 within this call does not also
		// spawn the boss at once.
		if (this.levelTarget == 9 && _event.enemy == this.enemyTarget)
		{
			this.levelTarget = 11;
			GridPos clearPos = _event.enemy.ParentLevel.GetRandomClearGridPos(2);
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, clearPos, null));
			EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, clearPos.x, clearPos.y, false, false));
		}
		if (this.levelTarget < 9 && _event.enemy == this.enemyTarget)
		{
			this.levelTarget++;
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), this.levelTarget, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), this.GetGlyph()));
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), this.levelTarget - 1, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		if (this.levelTarget == 9 && _event.enemy == this.enemyTarget)
		{
			this.levelTarget = 10;
			GridPos clearPos = _event.enemy.ParentLevel.GetRandomClearGridPos(2);
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, clearPos, null));
			EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, clearPos.x, clearPos.y, false, false));
		}
		if (this.levelTarget < 9 && _event.enemy == this.enemyTarget)
		{
			this.levelTarget++;
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), this.levelTarget, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), this.GetGlyph()));
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), this.levelTarget - 1, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}
	}
}
