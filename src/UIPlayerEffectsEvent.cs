/// <summary>
/// Carries one show flag, with storeEvent set false.
/// </summary>
public class UIPlayerEffectsEvent : GameEvent 
{
	public bool show;

		
	public UIPlayerEffectsEvent (bool _show) 
	{
		show = _show;
		storeEvent = false;
	}
	
}
