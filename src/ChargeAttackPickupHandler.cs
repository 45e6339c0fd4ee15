/// <summary>
/// Handler that responds to each attack, health or mana pickup by registering a new
/// ManaStrengthHandler built with 2 and false.
/// </summary>
public class ChargeAttackPickupHandler : GameEventHandler {

	public ChargeAttackPickupHandler() : base(4) {

		// These are the three pickup types received by this handler, one for each ProcessGameEvent
		// overload below.
		typeList.Add(typeof(AttackPickupEvent));
		typeList.Add(typeof(HealthPickupEvent));
		typeList.Add(typeof(ManaPickupEvent));

	}

	public virtual void ProcessGameEvent(AttackPickupEvent _event) {

		EventManager.AddHandler(new ManaStrengthHandler(2, false));

	}

	public virtual void ProcessGameEvent(HealthPickupEvent _event) {

		EventManager.AddHandler(new ManaStrengthHandler(2, false));

	}

	public virtual void ProcessGameEvent(ManaPickupEvent _event) {

		EventManager.AddHandler(new ManaStrengthHandler(2, false));

	}

}
