/// <summary>
/// Handler that responds to each attack, health or mana pickup by queueing a PlayerManaEvent of a
/// flat 2 for the current player, whatever the level.
/// </summary>
public class ChargeManaPickupHandler : GameEventHandler {

	public ChargeManaPickupHandler() : base(4) {

		// Registers the same three pickup types as the three overloads below.
		typeList.Add(typeof(AttackPickupEvent));
		typeList.Add(typeof(HealthPickupEvent));
		typeList.Add(typeof(ManaPickupEvent));

	}

	public virtual void ProcessGameEvent(AttackPickupEvent _event) {

		EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));

	}

	public virtual void ProcessGameEvent(HealthPickupEvent _event) {

		EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));

	}

	public virtual void ProcessGameEvent(ManaPickupEvent _event) {

		EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));

	}

}
