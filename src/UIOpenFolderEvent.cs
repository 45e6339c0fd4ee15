/// <summary>
/// Carries a filePath string as given, with storeEvent set false.
/// </summary>
public class UIOpenFolderEvent : GameEvent 
{
	public string filePath;
	
	public UIOpenFolderEvent (string _filePath) 
	{
		filePath = _filePath;
		storeEvent = false;
	}

}
