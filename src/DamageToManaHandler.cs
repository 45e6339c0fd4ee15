/// <summary>
/// Turns the next damaging enemy melee hit into mana for the player. PreAdditionHook adds the
/// display effect for the first handler, and ProcessGameEvent grants mana equal to the damage, then
/// removes the effect and the handler.
/// </summary>
public class DamageToManaHandler : GameEventHandler
{
	public int bonus;

	public DamageToManaHandler()
	{
		priority = 5;
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
	}

	public override void PreAdditionHook()
	{
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(DamageToManaHandler));
		// A second handler that arrives while one is registered removes itself instead, so it adds
		// no second effect.
		if (handlerByType != null)
		{
			EventManager.RemoveHandler(this);
		}
		else
		{
			PlayerObject.GetPlayer().Effects.AddEffect(typeof(DamageToManaEffect));
		}
		base.PreAdditionHook();
	}

	public void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		// Hits that deal no damage are ignored and leave the handler waiting.
		if (_event.dealsDamage)
		{
			EventManager.AddEvent(new PlayerManaEvent(_event.player, _event.damage));
			_event.player.Effects.RemoveEffect(typeof(DamageToManaEffect));
			EventManager.RemoveHandler(this);
		}
	}

	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ManaStrengthEffect));
		PlayerObject.GetPlayer().BaseDamage -= bonus;
	}
}
