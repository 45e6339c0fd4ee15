/*
 * On each reveal, checks for an enemy with LifeStealEffect standing next to the player and queues
 * a PlayerLifeStolenEvent at the end of the queue. When that event arrives, it moves health from
 * the player to the enemy and plays a red particle burst.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStolenHandler : GameEventHandler
{
	public PlayerLifeStolenHandler()
		: base(1000)
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(PlayerLifeStolenEvent));
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
		{
			EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
			if (enemy.Effects.CheckEffect(typeof(LifeStealEffect)) && enemy.HasAdjacentPlayer())
			{
				EventManager.AddEventAtEndOfQueue(new PlayerLifeStolenEvent(GameManager.player, enemy));
			}
		}
	}

	public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event)
	{
		LifeStealEffect effect = (LifeStealEffect)_event.enemy.Effects.GetEffectInstance(typeof(LifeStealEffect));
		// The drain is taken only from health above 1: with 21 health and a ratio of 0.5, floor(20
		// * 0.5) = 10 moves to the enemy. At 1 health or less, nothing happens.
		int num = _event.player.Health - 1;
		if (num > 0)
		{
			num = (int)Mathf.Floor(num * effect.lifeStealRatio);
		}
		if (num > 0)
		{
			_event.enemy.Health += num;
			_event.player.TakeDamage(num);
			_event.enemy.SetMiniHealthBar();
			// The particles start at the enemy's offset from the player, and the burst is placed
			// at the center of the player's cell in world space.
			Vector3 startDistance = new Vector3(_event.enemy.GridPosX - _event.player.GridPosX, _event.enemy.GridPosY - _event.player.GridPosY, 0f);
			Color partColor = new Color(1f, 0f, 0f);
			EventManager.AddEvent(new AudioLifestealEvent(0f, true));
			AnimParticles anim = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.9f, 1.5f, 0.5f, 50, new Color[]{partColor, partColor, partColor, partColor, partColor}, true, startDistance, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.alpha_blended, true);
			anim.transform.position = new Vector3(_event.player.GridPosX + 0.5f, _event.player.GridPosY + 0.5f, -5f) + GameManager.gridManager.CurrentGrid.transform.position;
			anim.Play(0.01f, true);
		}
	}
}
