/*
 * Runs the curse cycle. An attempt becomes a curse unless the player has ImmuneCurseEffect_player;
 * a curse adds CursedEffect with an animation, and a cure removes one. Enemy deaths drive both
 * sides.
 */
using UnityEngine;

public class PlayerCurseHandler : GameEventHandler
{
	public PlayerCurseHandler() 
	{
		this.priority = 6;
		
		// Cleared first, so only these four real event types reach this handler.
		this.typeList.Clear();
		this.typeList.Add (typeof(PlayerTryCurseEvent));
		this.typeList.Add (typeof(PlayerCursedEvent));
		this.typeList.Add (typeof(PlayerCurseCureEvent));
		this.typeList.Add (typeof(EnemyDeathEvent));
		
		this.simulatedTypeList.Add(typeof(PlayerTryCurseEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerTryCurseEvent _event)
	{
		if(!_event.player.Effects.CheckEffect(typeof(ImmuneCurseEffect_player)))
		{
			EventManager.AddEvent (new PlayerCursedEvent (_event.player, _event.enemy));
		}
	}
	
	public virtual void ProcessSimulatedGameEvent(PlayerTryCurseEvent _event)
	{
		if(!_event.player.Effects.CheckEffect(typeof(ImmuneCurseEffect_player)))
		{
			EventManager.AddSimulatedEvent (new PlayerCursedEvent (_event.player, _event.enemy));
			// A simulated curse zeroes the player's physical resist, magic resist and damage
			// reduction in the attack info, when attack info is present.
			if (_event.attackInfo != null) {
				_event.attackInfo.playerPhysicalResist = 0;
				_event.attackInfo.playerMagicResist = 0;
				_event.attackInfo.playerDamageReduction = 0;
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerCursedEvent _event)
	{
		_event.player.Effects.AddEffect(typeof(CursedEffect));
		EventManager.AddEvent (new AnimLowerResistEvent (new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
	}
	
	public virtual void ProcessGameEvent(PlayerCurseCureEvent _event)
	{
		_event.player.Effects.RemoveEffect(typeof(CursedEffect));
	}
	
	/// <summary>
	/// An enemy with CurseStrikeEffect tries to curse the player when it dies. Killing any other
	/// non-plant enemy while cursed removes one curse. IsSubclassOf is false for a type compared
	/// with itself, so a plain PlantBase instance still counts as non-plant here.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if(_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
		{
			EventManager.AddEvent(new PlayerTryCurseEvent(_event.player, _event.enemy));
		}
		else
		{
			if(_event.player.Effects.CheckEffect (typeof(CursedEffect)) && !_event.enemy.GetType ().IsSubclassOf (typeof(PlantBase)))
			{
				EventManager.AddEvent (new PlayerCurseCureEvent (_event.player));
			}
		}
	}
}
