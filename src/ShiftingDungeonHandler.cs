/*
 * Runs the shifting dungeon's rules at priority 4 through three events. When the level is built,
 * it opens a subset of wall cells and remembers their positions. Each later non-boss kill in the
 * main dungeon restores up to five of those cells, nearest to the player first. Separately, every
 * blink by the changeling boss strips the powers it rolled before and rolls new ones. The walls
 * list is the state shared between the build handler and the kill handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShiftingDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Positions opened at build time; kills consume entries from the front of the list after
	/// sorting it by distance.
	/// </summary>
	private List<GridPos> walls = new List<GridPos>();

	public ShiftingDungeonHandler() : base(4)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(ShiftingDungeonEvent));
		this.typeList.Add(typeof(EnemyBlinkEvent));
		this.walls = new List<GridPos>();
	}

	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		// This is an exact type match, so subclasses of ChangelingBoss are not rerolled.
		bool isChangeling = _event.enemy.GetType() == typeof(ChangelingBoss);
		if (isChangeling)
		{
			// All eight effects that any roll can grant are removed first, so powers from earlier
			// blinks never stack.
			bool hasDeathGaze = _event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect));
			if (hasDeathGaze)
			{
				_event.enemy.Effects.RemoveEffect(typeof(DeathGazeStrikeEffect));
			}
			bool hasPoisonStrike = _event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect));
			if (hasPoisonStrike)
			{
				_event.enemy.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
			}
			bool hasMagicRetaliation = _event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect));
			if (hasMagicRetaliation)
			{
				_event.enemy.Effects.RemoveEffect(typeof(MagicRetaliationEffect));
			}
			bool isUndead = _event.enemy.Effects.CheckEffect(typeof(UndeadEffect));
			if (isUndead)
			{
				_event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
			}
			bool isBloodless = _event.enemy.Effects.CheckEffect(typeof(BloodlessEffect));
			if (isBloodless)
			{
				_event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
			}
			bool hasCurseStrike = _event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect));
			if (hasCurseStrike)
			{
				_event.enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
			}
			bool hasPhysicalResist = _event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect));
			if (hasPhysicalResist)
			{
				_event.enemy.Effects.RemoveEffect(typeof(PhysicalResistEffect));
			}
			bool hasMagicDamage = _event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect));
			if (hasMagicDamage)
			{
				_event.enemy.Effects.RemoveEffect(typeof(MagicDamageEffect));
			}
			// Range(0, 6) yields 0 to 5, one power per value. Value 3 grants two effects together:
			// undead and bloodless.
			int roll = UnityEngine.Random.Range(0, 6);
			int powerRoll = roll;
			switch (powerRoll)
			{
			case 0:
				_event.enemy.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(_event.enemy.Effects, 1f));
				break;
			case 1:
				_event.enemy.Effects.AddEffect(typeof(PoisonStrikeEffect));
				break;
			case 2:
				_event.enemy.Effects.AddEffect(typeof(MagicRetaliationEffect));
				break;
			case 3:
				_event.enemy.Effects.AddEffect(typeof(UndeadEffect));
				_event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
				break;
			case 4:
				_event.enemy.Effects.AddEffect(typeof(CurseStrikeEffect));
				break;
			case 5:
				_event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 80f, 100));
				break;
			}
			// An independent flip over 0 and 1: a 0 adds magic damage on top of the power, about
			// half the time.
			roll = UnityEngine.Random.Range(0, 2);
			int magicRoll = roll;
			if (magicRoll == 0)
			{
				_event.enemy.Effects.AddEffect(typeof(MagicDamageEffect));
			}
		}
	}

	public virtual void ProcessGameEvent(ShiftingDungeonEvent _event)
	{
		// wallCounter alternates between 1 and 0 over wall cells in scan order, so the first,
		// third, fifth and later odd-numbered walls are opened. Non-wall cells and column changes
		// don't reset it. For example, walls at rows 2, 3 and 5 of column 0 open rows 2 and 5.
		int wallCounter = 0;
		for (int i = 0; i < _event.grid.xBlocks; i++)
		{
			for (int j = 0; j < _event.grid.yBlocks; j++)
			{
				bool isWall = (_event.grid.terrain[i, j].Flags & GridFlags.WallL) > 0;
				if (isWall)
				{
					wallCounter++;
					bool takeWall = wallCounter == 1;
					if (takeWall)
					{
						this.walls.Add(new GridPos(i, j));
						GridLevel grid = _event.grid;
						// The opened cell loses WallL and gains Passable. Its 3x3 neighborhood,
						// clipped to the grid, is flagged Dirty, and the single ReApplyTo after
						// the scan redraws it.
						grid.SetGridFlags(this.walls[this.walls.Count - 1], grid.terrain[this.walls[this.walls.Count - 1].x, this.walls[this.walls.Count - 1].y].Flags & ~GridFlags.WallL);
						grid.SetGridFlags(this.walls[this.walls.Count - 1], grid.terrain[this.walls[this.walls.Count - 1].x, this.walls[this.walls.Count - 1].y].Flags | GridFlags.Passable);
						for (int k = i - 1; k < i + 2; k++)
						{
							for (int l = j - 1; l < j + 2; l++)
							{
								bool inBounds = k >= 0 && k < grid.xBlocks && l >= 0 && l < grid.yBlocks;
								if (inBounds)
								{
									grid.SetGridFlags(new GridPos(k, l), grid.terrain[k, l].Flags | GridFlags.Dirty);
								}
							}
						}
					}
					else
					{
						wallCounter = 0;
					}
				}
			}
		}
		_event.grid.Tileset.ReApplyTo(_event.grid);
		Debug.Log("Shifting dungeon processed");
	}

	protected float CheckDistance(GridPos g1, GridPos g2)
	{
		return Mathf.Sqrt((g1.x - g2.x) * (g1.x - g2.x) + (g1.y - g2.y) * (g1.y - g2.y));
	}

	/// <summary>
	/// Kills of bosses, or kills outside the main dungeon, leave the remembered walls untouched.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		bool countsDeath = !_event.enemy.IsBoss && _event.enemy.ParentLevel.IsMainDungeon;
		if (countsDeath)
		{
			GridLevel parentLevel = _event.enemy.ParentLevel;
			GridPos g = new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY);
			// A pairwise exchange sort, ascending by distance to the player's current cell, so
			// index 0 holds the nearest remembered wall.
			for (int i = 0; i < this.walls.Count - 1; i++)
			{
				for (int j = i + 1; j < this.walls.Count; j++)
				{
					bool outOfOrder = this.CheckDistance(this.walls[i], g) > this.CheckDistance(this.walls[j], g);
					if (outOfOrder)
					{
						GridPos value = this.walls[i];
						this.walls[i] = this.walls[j];
						this.walls[j] = value;
					}
				}
			}
			// Up to five attempts, each on the front entry. An entry is removed only when it is
			// restored, so a front cell that disallows items or holds the player stays at index 0
			// for the remaining attempts of this kill.
			for (int k = 0; k < 5; k++)
			{
				bool hasWalls = this.walls.Count > 0;
				if (hasWalls)
				{
					int index = 0;
					bool canReopen = parentLevel.AllowsItems(this.walls[index].x, this.walls[index].y) && !parentLevel.IsPlayer(this.walls[index].x, this.walls[index].y);
					if (canReopen)
					{
						// Restoring clears WallD and sets Destructible, then flags the clipped 3x3
						// neighborhood Dirty for the single ReApplyTo after the loop.
						parentLevel.SetGridFlags(this.walls[index], parentLevel.terrain[this.walls[index].x, this.walls[index].y].Flags & ~GridFlags.WallD);
						parentLevel.SetGridFlags(this.walls[index], parentLevel.terrain[this.walls[index].x, this.walls[index].y].Flags | GridFlags.Destructible);
						for (int l = this.walls[index].x - 1; l < this.walls[index].x + 2; l++)
						{
							for (int m = this.walls[index].y - 1; m < this.walls[index].y + 2; m++)
							{
								bool inBounds = l >= 0 && l < parentLevel.xBlocks && m >= 0 && m < parentLevel.yBlocks;
								if (inBounds)
								{
									parentLevel.SetGridFlags(new GridPos(l, m), parentLevel.terrain[l, m].Flags | GridFlags.Dirty);
								}
							}
						}
						this.walls.RemoveAt(index);
					}
				}
			}
			parentLevel.Tileset.ReApplyTo(parentLevel);
		}
	}
}
