/*
 * Turns corrosion attempts into corrosion unless the player has ImmuneCorrosionEffect; corrosion
 * then plays its animation and adds CorrodedEffect. Attempts are handled both for real and in
 * simulation.
 */
using UnityEngine;

public class PlayerCorrosionHandler : GameEventHandler
{
	public PlayerCorrosionHandler() 
	{
		this.priority = 5;
		
		// The inherited type list is cleared first, so only the events added below reach this
		// handler.
		this.typeList.Clear();
		this.typeList.Add (typeof(PlayerCorrosionEvent));
		this.typeList.Add (typeof(PlayerTryCorrosionEvent));
		
		this.simulatedTypeList.Add(typeof(PlayerTryCorrosionEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerTryCorrosionEvent _event)
	{
		if(!_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
		{
			EventManager.AddEvent (new PlayerCorrosionEvent (_event.player, _event.enemy));
		}
	}
	
	public virtual void ProcessSimulatedGameEvent(PlayerTryCorrosionEvent _event)
	{
		if(!_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
		{
			EventManager.AddSimulatedEvent (new PlayerCorrosionEvent (_event.player, _event.enemy));
			// A simulated corrosion also adds 1 to enemyExtraDamageMod when attack info is
			// present; without it, only the event is queued.
			if(_event.attackInfo != null)
			{
				_event.attackInfo.enemyExtraDamageMod++;
			}	
		}
	}
	
	public virtual void ProcessGameEvent(PlayerCorrosionEvent _event)
	{
		EventManager.AddEvent (new AnimCorrosionEvent (new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
		_event.player.Effects.AddEffect(typeof(CorrodedEffect));
	}
}
