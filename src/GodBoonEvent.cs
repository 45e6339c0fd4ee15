/// <summary>
/// Boon event carrying its piety cost, god and name; constructing one also queues a
/// RecordGodBoonEvent with the same three values.
/// </summary>
public class GodBoonEvent : GameEvent
{
	public int pietyCost;
	public GodBase god;
	public string boonName;
	
	public GodBoonEvent(int _pietyCost, GodBase _god, string _boonName) : base()
	{
		pietyCost = _pietyCost;
		god = _god;
		boonName = _boonName;
		EventManager.AddEvent(new RecordGodBoonEvent(pietyCost, god, boonName));
	}
	
	public override string ToString()
	{
		return base.ToString() + " get the first boon for " + pietyCost + " piety";
	}
}
