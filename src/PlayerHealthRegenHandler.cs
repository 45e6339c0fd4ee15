/*
 * Heals the player on reveals that allow regeneration while health is below HealthMax, queuing a
 * PlayerHealthEvent and, when HealthRegen is positive, a regeneration animation. Poisoning plays
 * an animation and adds a PlayerPoisonedRegenHandler built from this handler.
 */
using UnityEngine;

public class PlayerHealthRegenHandler : GameEventHandler
{
	public PlayerHealthRegenHandler()
	{
		this.typeList.Add(typeof(RevealEvent));
		this.typeList.Add(typeof(PlayerPoisonedEvent));
		this.priority = 5;
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Health < player.HealthMax && _event.regenPlayer)
		{
			// The heal is floor(Level × HealthRegen) + HealthRegenBonus; for example, level 3,
			// regen 0.5 and bonus 0 give 1.
			EventManager.AddEvent(new PlayerHealthEvent(player, (int)Mathf.Floor(player.Level * player.HealthRegen) + player.HealthRegenBonus));
			if (player.HealthRegen > 0f)
			{
				// The animated amount is at least 1 and is then capped at the missing health; for
				// example, an amount of 3 at 9 of 10 health shows 1.
				int regenAmount = (int)Mathf.Max(1f, player.HealthRegen * player.Level + player.HealthRegenBonus);
				regenAmount = (int)Mathf.Max(0f, Mathf.Min(regenAmount, player.HealthMax - player.Health));
				EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), regenAmount, 0.1f));
			}
		}
	}

	public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
	{
		EventManager.AddEvent(new AnimPoisonEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0f));
		// The new handler receives this handler as a constructor argument.
		EventManager.AddHandler(new PlayerPoisonedRegenHandler(this));
	}
}
