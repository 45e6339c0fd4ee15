/*
 * Turns an enemy poison strike into a poison attempt, and an attempt into a PlayerPoisonedEvent
 * unless the player has permanent or one-time poison immunity or is already poisoned. Real and
 * simulated events follow the same checks, but only the real path removes the one-time immunity,
 * so a simulation leaves it in place.
 */
using UnityEngine;

public class PlayerPoisonedHandler : GameEventHandler
{
  public PlayerPoisonedHandler()
  {
    typeList.Add(typeof(EnemyPoisonStrikeEvent));
    typeList.Add(typeof(PlayerTryPoisonEvent));

    simulatedTypeList.Add(typeof(EnemyPoisonStrikeEvent));
    simulatedTypeList.Add(typeof(PlayerTryPoisonEvent));
  }

  public virtual void ProcessGameEvent(EnemyPoisonStrikeEvent _event)
  {
    EventManager.AddEvent(new PlayerTryPoisonEvent(_event.player, _event.enemy));
  }

  public virtual void ProcessGameEvent(PlayerTryPoisonEvent _event)
  {
    if (!_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player)) && !_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once)) && !_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
    {
      EventManager.AddEvent(new PlayerPoisonedEvent(_event.player, _event.enemy));
    }

    // A one-time immunity is spent by the attempt it blocked.
    if (_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once)))
    {
      _event.player.Effects.RemoveEffect(typeof(ImmunePoisonEffect_once));
    }
  }

  public virtual void ProcessSimulatedGameEvent(EnemyPoisonStrikeEvent _event)
  {
    EventManager.AddSimulatedEvent(new PlayerTryPoisonEvent(_event.player, _event.enemy));
  }

  public virtual void ProcessSimulatedGameEvent(PlayerTryPoisonEvent _event)
  {
    if (!_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player)) && !_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once)) && !_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
    {
      EventManager.AddSimulatedEvent(new PlayerPoisonedEvent(_event.player, _event.enemy));
    }
  }
}
