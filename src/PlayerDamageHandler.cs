/*
 * Resolves knockback, non-combat damage, dodge, wall-removal and berserk events for the player.
 * Real handlers change game state and queue animations, while the simulated handlers only adjust
 * predicted health stored on the event. The constructor registers five event types for real
 * processing and two for simulated processing. Knockback picks a one-step direction away from the
 * attacking enemy and then branches on the target tile. A destructible wall is removed and the
 * player moves in, an enemy makes both sides take half the knock damage, and an open tile just
 * moves the player. Wall removal can in turn install a MightHandler when stone form is active.
 */
using UnityEngine;

public class PlayerDamageHandler : GameEventHandler
{
	public PlayerDamageHandler()
	{
		this.typeList.Add(typeof(EnemyDealKnockBackEvent));
		this.typeList.Add(typeof(PlayerNonCombatDamageEvent));
		this.typeList.Add(typeof(PlayerDodgeEvent));
		this.typeList.Add(typeof(WallRemoveEvent));
		this.typeList.Add(typeof(PlayerBerserkTriggerEvent));
		this.simulatedTypeList.Add(typeof(PlayerNonCombatDamageEvent));
		this.simulatedTypeList.Add(typeof(EnemyDealKnockBackEvent));
	}

	public virtual void ProcessGameEvent(EnemyDealKnockBackEvent _event)
	{
		// The direction runs from the enemy to the player, and each axis is clamped to -1..1. For
		// example, an enemy at (2,5) and a player at (5,5) give dirX 3, clamped to 1, and dirY 0,
		// so the target is (6,5).
		int dirX = _event.player.GridPosX - _event.enemy.GridPosX;
		int dirY = _event.player.GridPosY - _event.enemy.GridPosY;
		if (dirX > 1)
		{
			dirX = 1;
		}
		if (dirX < -1)
		{
			dirX = -1;
		}
		if (dirY > 1)
		{
			dirY = 1;
		}
		if (dirY < -1)
		{
			dirY = -1;
		}
		int targetX = _event.player.GridPosX + dirX;
		int targetY = _event.player.GridPosY + dirY;
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		// The knockback animation is queued before the bounds check, so it plays even when the
		// target is off the grid and nothing else happens.
		EventManager.AddEvent(new AnimKnockBackEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
		if (!currentGrid.InBounds(new GridPos(targetX, targetY)))
		{
			return;
		}
		// Destructibility is tested before enemies and passability, so a destructible tile always
		// takes this branch. Here the player takes the full knockDamage and is then moved onto the
		// tile whose wall is being removed.
		if ((currentGrid.GetGridFlags(new GridPos(targetX, targetY)) & GridFlags.Destructible) > GridFlags.None)
		{
			EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(targetX, targetY)));
			EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(targetX, targetY), 0.35f));
			// Damage is only applied while the player still has health, and it goes through
			// TakeNonLethalDamage rather than TakeDamage.
			if (_event.player.Health > 0)
			{
				_event.player.TakeNonLethalDamage(_event.enemy.CalcDamage(_event.attackInfo, _event.knockDamage));
			}
			EventManager.AddEvent(new MoveEvent(targetX, targetY));
			return;
		}
		if (currentGrid.IsEnemy(targetX, targetY))
		{
			EnemyBase enemy = currentGrid.GetEnemy(targetX, targetY);
			if (_event.player.Health > 0)
			{
				// The knock damage is split by integer division, so knockDamage 7 gives 3 to each
				// side and knockDamage 1 gives 0. Each share is computed by the other party's
				// CalcDamage, and the player does not move.
				_event.player.TakeNonLethalDamage(_event.enemy.CalcDamage(_event.attackInfo, _event.knockDamage / 2));
			}
			enemy.TakeNonLethalDamage(_event.player.CalcDamage(enemy, new AttackInfoObject(_event.player, enemy), _event.knockDamage / 2));
			// Queues a mouse-over event at the attacking enemy's tile, not at the tile of the
			// enemy that was struck.
			EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
			return;
		}
		// An open (passable) tile takes the player; any other tile leaves the player where they
		// stand.
		if ((currentGrid.GetGridFlags(new GridPos(targetX, targetY)) & GridFlags.Passable) > GridFlags.None)
		{
			EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(targetX, targetY), 0.35f));
			EventManager.AddEvent(new MoveEvent(targetX, targetY));
		}
	}

	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		// A MightHandler is added only if none is registered and the player has StoneFormEffect,
		// so repeated wall removals never stack a second one.
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(MightHandler));
		if (handlerByType == null && GameManager.player.Effects.CheckEffect(typeof(StoneFormEffect)))
		{
			EventManager.AddHandler(new MightHandler());
			EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
		}
	}

	public virtual void ProcessGameEvent(PlayerNonCombatDamageEvent _event)
	{
		int damage = _event.damage;
		// When otherDamage is set, CheckAdditionalDamage is computed from the base damage and
		// added on top of it before TakeDamage applies the total.
		if (_event.otherDamage)
		{
			damage += _event.player.CheckAdditionalDamage(damage);
		}
		_event.player.TakeDamage(damage);
	}

	public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
	{
		EventManager.AddEvent(new AnimDodgeEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.001f));
		EventManager.AddEvent(new AudioDodgeEvent(0f));
	}

	public virtual void ProcessGameEvent(PlayerBerserkTriggerEvent _event)
	{
		// Each trigger adds 100 to the bonus percentage, and nothing in this handler takes it
		// back.
		_event.player.BonusDamagePercentage += 100;
		_event.player.Effects.AddEffect(typeof(BerserkerEnragedEffect));
		EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
		EventManager.AddEvent(new RefreshMouseOverGridEvent());
	}

	/// <summary>
	/// Mirrors the real handler but only lowers finalPlayerHealth on the event, clamped at 0; for
	/// example, 5 predicted health and 8 damage gives 0. The player object itself is untouched.
	/// </summary>
	public virtual void ProcessSimulatedGameEvent(PlayerNonCombatDamageEvent _event)
	{
		int damage = _event.damage;
		if (_event.otherDamage)
		{
			damage += _event.player.CheckAdditionalDamage(damage);
		}
		_event.finalPlayerHealth -= damage;
		if (_event.finalPlayerHealth < 0)
		{
			_event.finalPlayerHealth = 0;
		}
	}

	/// <summary>
	/// Repeats the real direction and bounds logic but only lowers attackInfo.playerHealthEnd,
	/// floored at 1; for example, 4 predicted health and 6 damage gives max(1, -2) = 1. An open
	/// tile changes nothing, since movement is not predicted.
	/// </summary>
	public virtual void ProcessSimulatedGameEvent(EnemyDealKnockBackEvent _event)
	{
		int dirX = _event.player.GridPosX - _event.enemy.GridPosX;
		int dirY = _event.player.GridPosY - _event.enemy.GridPosY;
		if (dirX > 1)
		{
			dirX = 1;
		}
		if (dirX < -1)
		{
			dirX = -1;
		}
		if (dirY > 1)
		{
			dirY = 1;
		}
		if (dirY < -1)
		{
			dirY = -1;
		}
		int targetX = _event.player.GridPosX + dirX;
		int targetY = _event.player.GridPosY + dirY;
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		if (!currentGrid.InBounds(new GridPos(targetX, targetY)))
		{
			return;
		}
		if ((currentGrid.GetGridFlags(new GridPos(targetX, targetY)) & GridFlags.Destructible) > GridFlags.None)
		{
			if (_event.attackInfo.playerHealthEnd > 0)
			{
				_event.attackInfo.playerHealthEnd = Mathf.Max(1, _event.attackInfo.playerHealthEnd - _event.enemy.CalcDamage(_event.attackInfo, _event.knockDamage));
			}
			return;
		}
		if (currentGrid.IsEnemy(targetX, targetY))
		{
			// As in the wall case, this checks the predicted health rather than the player's real
			// one.
			if (_event.attackInfo.playerHealthEnd > 0)
			{
				_event.attackInfo.playerHealthEnd = Mathf.Max(1, _event.attackInfo.playerHealthEnd - _event.enemy.CalcDamage(_event.attackInfo, _event.knockDamage / 2));
			}
			return;
		}
	}
}
