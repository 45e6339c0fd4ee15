/// <summary>
/// Pairs a BoonInfo with a GodMenuPanel; the constructor takes the BoonInfo first. storeEvent is
/// false.
/// </summary>
public class UISetBoonDescription: GameEvent 
{
	public GodMenuPanel godPanel;
	public BoonInfo boonInfo;
		
	public UISetBoonDescription (BoonInfo _boonInfo, GodMenuPanel _godPanel) 
	{
		godPanel = _godPanel;
		boonInfo = _boonInfo;
		storeEvent = false;
	}
}
