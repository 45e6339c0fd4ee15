/*
 * Event handler derived from PlayerPoisonedRegenHandler that keeps only poison-cure and piety
 * events, at priority 5. A cure whose previous health handler is itself a poisoned-regen handler
 * skips that handler in the chain and removes PoisonPlayerEffect. Any positive piety change, once
 * a previous handler is stored, unregisters this handler and registers the previous one again.
 */
using UnityEngine;

public class EarthmotherPunishmentHandler : PlayerPoisonedRegenHandler
{
	public EarthmotherPunishmentHandler() : base(null)
	{
		priority = 5;
		// Drops whatever types the base constructor listed, so only the two added below reach this
		// handler.
		typeList.Clear();
		typeList.Add(typeof(PlayerPoisonCureEvent));
		typeList.Add(typeof(PlayerPietyEvent));
	}
	public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
	{
		if(oldHealthHandler != null)
		{
			PlayerPoisonedRegenHandler p = oldHealthHandler as PlayerPoisonedRegenHandler;
			if (p != null)
			{
				// Skips one poisoned-regen handler in the chain; a handler of any other type is
				// left as it is.
				oldHealthHandler = p.oldHealthHandler;
				_event.player.Effects.RemoveEffect(typeof(PoisonPlayerEffect));
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerPietyEvent _event)
	{
		// Zero or negative piety changes leave the handler in place.
		if(_event.pietyChange > 0 && oldHealthHandler != null)
		{
			EventManager.RemoveHandler(this);
			EventManager.AddHandler(oldHealthHandler);
		}
	}
}
