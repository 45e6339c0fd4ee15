/// <summary>
/// Distinct boon event type; passes piety cost, god and name to GodBoonEvent.
/// </summary>
public class BoonBloodTitheEvent : GodBoonEvent
{
	public BoonBloodTitheEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName)
	{
	}
}
