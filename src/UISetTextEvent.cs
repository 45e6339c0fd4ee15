/// <summary>
/// Pairs a TextMeshBase with a message string, leaving storeEvent at its default.
/// </summary>
public class UISetTextEvent:GameEvent 
{
	public string message;
	public TextMeshBase mesh;
	
	public UISetTextEvent (TextMeshBase _mesh,string _message) 
	{
		message = _message;
		mesh = _mesh;
	}
}
