/// <summary>
/// Adds one to every gold spawn amount it receives, so 5 becomes 6.
/// </summary>
public class BlackMarketHandler : GameEventHandler
{
	public BlackMarketHandler() : base(1)
	{
		this.typeList.Add(typeof(GoldSpawnEvent));
	}
	public virtual void ProcessGameEvent(GoldSpawnEvent _event)
	{
		_event.amount = _event.amount + 1;
	}
}
