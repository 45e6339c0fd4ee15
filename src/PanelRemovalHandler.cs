/*
 * Ties one info panel's lifetime to grid events. When a move, mouse-over, click or pickup refresh
 * event arrives and the panel's RemoveOn flags include the matching bit, the panel is destroyed
 * and this handler unregisters itself. If the panel reference is null, the handler only
 * unregisters.
 */
using UnityEngine;

public class PanelRemovalHandler : GameEventHandler {
	InfoPanelBase myPanel;
	
	public PanelRemovalHandler(InfoPanelBase _myPanel) : base(500) {
		myPanel = _myPanel;
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(MouseOverGridEvent));
		typeList.Add(typeof(GridClickEvent));
		typeList.Add(typeof(PickupRefreshEvent));
	}
	
	public virtual void ProcessGameEvent(GridClickEvent _event) {
		if (myPanel != null) {
			// This is a bitwise test, so a panel can carry several removal flags and reacts to
			// whichever event matches one of them.
			if ((myPanel.RemoveOn & RemoveOnEnum.ClickEvent) > 0) {
				myPanel.Destroy();
				
				EventManager.RemoveHandler(this);
			}
		}
		else {
			EventManager.RemoveHandler(this);
		}
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event) {
		// When the source and target cells are equal, the event is ignored entirely. The handler
		// is not removed even if the panel is null.
		if (_event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos) {
			//we have *actually* moved
			if (myPanel != null) {
				if ((myPanel.RemoveOn & RemoveOnEnum.MoveEvent) > 0) {
					myPanel.Destroy();
					
					EventManager.RemoveHandler(this);
				}
			}
			else {
				EventManager.RemoveHandler(this);
			}
		}
	}
	
	public virtual void ProcessGameEvent(PickupRefreshEvent _event) {
		if (myPanel != null) {
			// A pickup refresh is treated like a move, so it uses the MoveEvent flag rather than a flag
			// of its own.
			if ((myPanel.RemoveOn & RemoveOnEnum.MoveEvent) > 0) {
				myPanel.Destroy();
				
				EventManager.RemoveHandler(this);
			}
		}
		else {
			EventManager.RemoveHandler(this);
		}
	}
	
	public virtual void ProcessGameEvent(MouseOverGridEvent _event) {
		if (myPanel != null) {
			if ((myPanel.RemoveOn & RemoveOnEnum.MouseGridEvent) > 0) {
				myPanel.Destroy();
				
				EventManager.RemoveHandler(this);
			}
		}
		else {
			EventManager.RemoveHandler(this);
		}
	}
}
