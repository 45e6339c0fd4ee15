/// <summary>
/// A PlayerDeathHandler subclass at priority 5 that cancels one death. PreAdditionHook removes the
/// new instance if one is already registered; otherwise it grants DeathProtectionEffect. On an
/// actual death it clears the flag, sets health to 0 and adds 1, and animates. A
/// DeathProtectionRemoveEvent queued at the end of the queue later unregisters the handler and
/// removes the effect.
/// </summary>
public class PlayerDeathProtectionHandler : PlayerDeathHandler
{
	public PlayerDeathProtectionHandler()
	{
		this.priority = 5;
		this.typeList.Add(typeof(DeathProtectionRemoveEvent));
	}

	public override void PreAdditionHook()
	{
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
		if (handlerByType != null)
		{
			EventManager.RemoveHandler(this);
			return;
		}
		PlayerObject.GetPlayer().Effects.AddEffect(typeof(DeathProtectionEffect));
		base.PreAdditionHook();
	}

	public override void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if (_event.playerActuallyDied)
		{
			_event.playerActuallyDied = false;
			_event.player.Health = 0;
			_event.player.AddHealth(1, false);
			EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
			EventManager.AddEventAtEndOfQueue(new DeathProtectionRemoveEvent());
		}
	}

	public virtual void ProcessGameEvent(DeathProtectionRemoveEvent _event)
	{
		EventManager.RemoveHandler(this);
		GameManager.player.Effects.RemoveEffect(typeof(DeathProtectionEffect));
	}
}
