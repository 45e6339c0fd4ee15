/// <summary>
/// Tab-change event for a TabbedPanelStack, built from either a tab index or a panel, plus a
/// wasSelected flag.
/// </summary>
public class UIChangeTabEvent:GameEvent 
{
	public int tabIndex;
	public InfoPanelBase selectedTab;
	public TabbedPanelStack stack;
	public bool wasSelected;
	
	public UIChangeTabEvent (TabbedPanelStack _stack,int _tabIndex, bool _wasSelected) 
	{
		tabIndex = _tabIndex;
		selectedTab = null;

		stack = _stack;
		wasSelected = _wasSelected;
		storeEvent = false;
	}	
	
	public UIChangeTabEvent (TabbedPanelStack _stack,InfoPanelBase _selectedTab, bool _wasSelected) 
	{
		// The panel form sets tabIndex to -1 and the index form leaves selectedTab null, so a
		// receiver can tell which form was used.
		tabIndex = -1;
		selectedTab = _selectedTab;

		stack = _stack;
		wasSelected = _wasSelected;
		storeEvent = false;
	}	
}
