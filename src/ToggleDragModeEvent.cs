/// <summary>
/// Event carrying a drag mode, built with storeEvent turned off.
/// </summary>
public class ToggleDragModeEvent : GameEvent
{
	public DragModeEnum dragMode;
	
	public ToggleDragModeEvent(DragModeEnum _dragMode)
	{
		dragMode = _dragMode;
        storeEvent = false;
	}
}
