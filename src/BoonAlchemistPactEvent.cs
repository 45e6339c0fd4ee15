/// <summary>
/// Distinct boon event type; forwards piety cost, god and name to its base.
/// </summary>
public class BoonAlchemistPactEvent : GodBoonEvent
{
	public BoonAlchemistPactEvent(int _pietyCost, GodBase _god, string _boonName) : base(_pietyCost, _god, _boonName)
	{
	}
}
