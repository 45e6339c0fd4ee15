/// <summary>
/// GameEvent with no fields, built with storeEvent set false.
/// </summary>
public class UIClearGridSelectorEvent:GameEvent 
{
	public UIClearGridSelectorEvent () 
	{
		storeEvent = false;
	}
}
