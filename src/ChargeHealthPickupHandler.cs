/// <summary>
/// Handler that responds to each attack, health or mana pickup by queueing a PlayerHealthEvent for
/// the current player, scaled by level.
/// </summary>
public class ChargeHealthPickupHandler : GameEventHandler {

	public ChargeHealthPickupHandler() : base(4) {

		typeList.Add(typeof(AttackPickupEvent));
		typeList.Add(typeof(HealthPickupEvent));
		typeList.Add(typeof(ManaPickupEvent));

	}

	public virtual void ProcessGameEvent(AttackPickupEvent _event) {

		// The amount is twice the player's level, so a level 5 player gets 10. This reads
		// GameManager.player when the pickup is handled.
		EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));

	}

	public virtual void ProcessGameEvent(HealthPickupEvent _event) {

		EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));

	}

	public virtual void ProcessGameEvent(ManaPickupEvent _event) {

		EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));

	}

}
