/// <summary>
/// GameEvent carrying the given SignpostInteraction, with storeEvent set false.
/// </summary>
public class UIAddSignpostPanel:GameEvent 
{
	public SignpostInteraction sign;
	
	public UIAddSignpostPanel (SignpostInteraction _sign) 
	{
		sign = _sign;
		storeEvent = false;
	}
		

}
