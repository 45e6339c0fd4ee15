/*
 * Each conversion bonus grants a PlayerLifeStealEffect built with 1. Each level up resets
 * HealthRegen to 1 divided by the level. Taking damage while below full health adds ExhaustEffect
 * once, and the RevealEvent method heals an injured player when the reveal allows regeneration.
 */
using UnityEngine;

public class RaceVampireHandler : GameEventHandler
{
	public RaceVampireHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(RecordPlayerTakeDamageEvent));
	}// end constructor
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = GameManager.player;
		if(player.Health < player.HealthMax)
		{
			if(_event.regenPlayer)
			{
				// Heals 1 plus HealthRegenBonus. The animation amount is max(1, HealthRegen +
				// bonus) truncated to int, so a regen of 0.25 with bonus 0 shows 1.
				EventManager.AddEvent(new PlayerHealthEvent(player, 
					1 + player.HealthRegenBonus));
				EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), 
						new GridPos(_event.xGridPos, _event.yGridPos), 
						(int)Mathf.Max(1.0f, player.HealthRegen + player.HealthRegenBonus), 
						0.1f));
			}// end if
		}// end if
	}// end ProcessGameEvent()
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), 
			new PlayerLifeStealEffect(_event.player.Effects, 1));
	}// end ProcessGameEvent()
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// The float division gives fractions: at level 4 the regen becomes 0.25.
		_event.player.HealthRegen = 1.0f / _event.player.Level;
	}// end ProcessGameEvent()
	
	public virtual void ProcessGameEvent(RecordPlayerTakeDamageEvent _event)
	{
		PlayerObject player = _event.player;
		if(player.Health < player.HealthMax)
		{
			if(!player.Effects.CheckEffect(typeof(ExhaustEffect)))
			{
				player.Effects.AddEffect(typeof(ExhaustEffect));
			}// end if
		}// end if
	}// end ProcessGameEvent()
}//end class
