/// <summary>
/// Applies gold changes directly to the player named in each event: it sets the starting gold,
/// subtracts spends and adds earnings. Spends and earnings also raise a gold pickup sound event.
/// </summary>
public class GoldHandler : GameEventHandler
{
	public GoldHandler() : base(1)
	{
		this.typeList.Add(typeof(SetStartingGoldEvent));
		this.typeList.Add(typeof(SpendGoldEvent));
		this.typeList.Add(typeof(SimulatedSpendGoldEvent));
		this.typeList.Add(typeof(EarnGoldEvent));
	}

	public virtual void ProcessGameEvent(SetStartingGoldEvent _event)
	{
		_event.player.Gold = _event.gold;
	}

	public virtual void ProcessGameEvent(SpendGoldEvent _event)
	{
		_event.player.Gold -= _event.amount;
		EventManager.AddEvent(new AudioGoldPickupEvent(0f));
	}

	/// <summary>
	/// Registered but empty, so a simulated spend changes no gold and plays no sound.
	/// </summary>
	public virtual void ProcessGameEvent(SimulatedSpendGoldEvent _event)
	{
	}

	public virtual void ProcessGameEvent(EarnGoldEvent _event)
	{
		_event.player.Gold += _event.amount;
		EventManager.AddEvent(new AudioGoldPickupEvent(0f));
	}
}
