/*
 * Each conversion bonus gives the player a DeathGazeStrikeEffect_player built with 5. When an
 * ordinary enemy dies, a wall is queued at its cell, and that cell's terrain gets a petrified
 * sprite number derived from the enemy's sprite.
 */
using UnityEngine;

public class RaceGorgonHandler : GameEventHandler
{
	public RaceGorgonHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}// end constructor
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect_player), 
			new DeathGazeStrikeEffect_player(_event.player.Effects, 5));
	}// end ProcessGameEvent()
		
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		EnemyBase enemy = _event.enemy;
		// Enemies with NoExperienceEffect or ReviveEffect, and bosses, leave no wall and no
		// petrified sprite.
		if(enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) || enemy.IsBoss)
		{
		return;
		}// end if
		if(enemy.Effects.CheckEffect(typeof(ReviveEffect)))
		{
		return;
		}// end if
		EventManager.AddEvent(new WallAddEvent(enemy.ParentLevel,
									new GridPos(enemy.GridPosX, enemy.GridPosY)));
		// Keeps the low ten bits and compares the rest. For example, sprite 5125 splits into 5 and
		// 5120, so the terrain gets 33792 | 5 = 33797.
		int spriteId = _event.enemy.SpriteNum & 0x3FF;
		int petClear = _event.enemy.SpriteNum & ~0x3FF;
		if(petClear == 5120)
		{
			_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 33792 | spriteId;
		}// end if
		else if(petClear == 8192)
		{
			_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 34816 | spriteId;
		}// end if
		else
		{
			// Because + binds tighter than |, this is 34816 | (9 to 11).
			_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 34816 | Random.Range(0, 3) + 9;
		}// end ifelse
	}//end ProcessGameEvent()
}//end class
