/// <summary>
/// Carries a url string as given, with storeEvent set false.
/// </summary>
public class UIOpenExternalLinkEvent:GameEvent 
{
	public string url;

	public UIOpenExternalLinkEvent (string _url) 
	{
		url = _url;
		storeEvent = false;
	}
}
