/// <summary>
/// GameEvent carrying one GridPos, with storeEvent set false.
/// </summary>
public class UISetGridSelectorEvent:GameEvent 
{
	public GridPos gridPos;
	
	public UISetGridSelectorEvent (GridPos _gridPos) 
	{
		gridPos = _gridPos;
		storeEvent = false;
	}
}
