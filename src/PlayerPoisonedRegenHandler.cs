using UnityEngine;

// Replaces the existing health regen handler while the player is poisoned
// Reveals play a poison regen animation instead of regenerating health
// The one exception is that this handler ignores level up events
public class PlayerPoisonedRegenHandler : PlayerHealthRegenHandler
{
  public GameEventHandler oldHealthHandler;

  public PlayerPoisonedRegenHandler(PlayerHealthRegenHandler _oldHealthHandler)
    : base()
  {
    oldHealthHandler = _oldHealthHandler;

    // Only these three event types are handled; the inherited type list is cleared.
    priority = 5;

    typeList.Clear();
    typeList.Add(typeof(LevelUpEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(PlayerPoisonCureEvent));
  }

  public override void PreAdditionHook()
  {
    // Falls back to the registered regen handler so it can be restored on cure.
    if (oldHealthHandler == null)
    {
      oldHealthHandler = EventManager.GetHandlerByType(typeof(PlayerHealthRegenHandler));
    }

    // The poison effect is added before the normal handler is removed; the poisoned handler check
    // relies on this effect.
    PlayerObject.GetPlayer().Effects.AddEffect(typeof(PoisonPlayerEffect));

    if (oldHealthHandler != null)
    {
      EventManager.RemoveHandler(oldHealthHandler);
    }

    base.PreAdditionHook();
  }

  public override void ProcessGameEvent(RevealEvent _event)
  {
    PlayerObject player = GameManager.player;

    if (_event.regenPlayer)
    {
      EventManager.AddEvent(new AnimPoisonRegenEvent(new GridPos(player.GridPosX, player.GridPosY), 
        new GridPos(_event.xGridPos, _event.yGridPos), 1, 0.1f));
    }
  }

  /// <summary>
  /// Empty on purpose, so a level-up gives no health while poisoned.
  /// </summary>
  public virtual void ProcessGameEvent(LevelUpEvent _event)
  {
  }

  public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
  {
    // With no saved handler, the cure is ignored and the player stays poisoned.
    if (oldHealthHandler != null)
    {
      EventManager.RemoveHandler(this);

      _event.player.Effects.RemoveEffect(typeof(PoisonPlayerEffect));

      EventManager.AddHandler(oldHealthHandler);
    }
  }
}
