/*
 * Applies health and mana change events to the player. Health goes through AddHealth and its caps,
 * mana is clamped here to 0 up to ManaMax, and a full regen is split into a health event for the
 * missing amount plus a mana event for the whole max.
 */
using UnityEngine;

public class PlayerRegenHandler : GameEventHandler
{
  public PlayerRegenHandler() : base(2)
  {
    typeList.Add(typeof(PlayerHealthEvent));
    typeList.Add(typeof(PlayerManaEvent));
    typeList.Add(typeof(PlayerFullRegenEvent));
  }

  public virtual void ProcessGameEvent(PlayerHealthEvent _event)
  {
    _event.player.AddHealth(_event.healthChange, _event.overheal);
  }

  public virtual void ProcessGameEvent(PlayerManaEvent _event)
  {
    // Example: mana 8 of 10 with +5 becomes +2, reaching 10; mana 3 with -7 goes to 0.
    int change = _event.manaChange;

    if (_event.player.Mana + change > _event.player.ManaMax)
    {
      change = _event.player.ManaMax - _event.player.Mana;
    }

    if (_event.player.Mana + change < 0)
    {
      _event.player.Mana = 0;
    }
    else
    {
      _event.player.Mana += change;
    }
  }

  public virtual void ProcessGameEvent(PlayerFullRegenEvent _event)
  {
    if (_event.player.HealthMax > _event.player.Health)
    {
      EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.player.HealthMax - _event.player.Health, _event.keepOverHeal));
    }

    // Passes the whole max and relies on the mana handler trimming it to the gap.
    EventManager.AddEvent(new PlayerManaEvent(_event.player, _event.player.ManaMax));
  }
}
