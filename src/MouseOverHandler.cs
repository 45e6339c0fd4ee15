/*
 * Shows, fills and places one shared tooltip panel in response to show and hide events. The
 * constructor builds the panel hidden and registers the two event types. The show handler sets the
 * text and works out a docked position from the button's vertical and horizontal dock settings. It
 * then moves the panel next to the button. An empty text or a hide event hides the panel. The lock
 * flags tell the panel whether its own Update keeps these coordinates or follows the mouse.
 */
using UnityEngine;
public class MouseOverHandler : GameEventHandler
{

	
	//========================
	// LOCAL VARIABLES
	//========================

    MouseOverPanel mouseOverPanel;


	//========================
	// CONSTRUCTOR
	//========================
	public MouseOverHandler() : base(1)
    {
        // The panel is created once with placeholder text and reused for every tooltip; each show
        // replaces the text and relayouts it.
        mouseOverPanel = MouseOverPanel.CreateNew("test");
        mouseOverPanel.Visible = false;
		// These two types match the two ProcessGameEvent overloads below.
		typeList.Add(typeof(ShowMouseOverButtonEvent));
		typeList.Add(typeof(HideMouseOverButtonEvent));
    }

	public virtual void ProcessGameEvent(ShowMouseOverButtonEvent _event){
        // An empty string hides the panel rather than showing an empty box.
        if (_event.text.Length > 0)
        {
            mouseOverPanel.Visible = true;
            mouseOverPanel.Text = _event.text;
            // Locks are cleared on every show. A dock value that matches none of the branches
            // leaves that axis unlocked with a coordinate of 0, so the panel's Update follows the
            // mouse on that axis.
            mouseOverPanel.LockVertical = false;
            mouseOverPanel.LockHorizontal = false;
            float posy = 0;
            float posx = 0;

            // Top places the panel above the button, then flips it below if its top would pass
            // 19 world units.
            if (_event.button.ToolTipVerticalDock == ToolTipVDock.Top)
            {
                mouseOverPanel.LockVertical = true;
                posy = _event.button.transform.position.y + _event.button.Height;
                // The comparison is by exact type, so subclasses of LayerToggleButton take the
                // general branch.
                if (_event.button.GetType() == typeof(LayerToggleButton))
                {
                    posy = _event.button.transform.position.y;
                }
                // Example: button y 17, height 1, panel height 2.5 gives posy 18; 18 + 2.5 = 20.5
                // > 19, so posy becomes 18 - 3.5 = 14.5.
                if ((posy + mouseOverPanel.Height) > 19f)
                {
                    posy -= _event.button.Height + mouseOverPanel.Height;
                }
            }
            if (_event.button.ToolTipVerticalDock == ToolTipVDock.Bottom)
            {
                mouseOverPanel.LockVertical = true;
                posy = _event.button.transform.position.y - mouseOverPanel.Height;
                if (_event.button.GetType() == typeof(LayerToggleButton))
                {
                    posy = _event.button.transform.position.y - _event.button.Height - mouseOverPanel.Height;
                }
				// Mirror of the Top flip. Example: button y 1.5, height 1, panel height 2 gives
				// posy -0.5, which is below 1, so posy becomes -0.5 + 3 = 2.5.
				if (posy < 1f)
                {
                    posy += _event.button.Height + mouseOverPanel.Height;
                }
            }
            // LeftOut puts the panel's right edge on the button's left edge.
            if (_event.button.ToolTipHorizontalDock == ToolTipHDock.LeftOut)
            {
                mouseOverPanel.LockHorizontal = true;
                posx = _event.button.transform.position.x - mouseOverPanel.Width;
            }
            // LeftIn lines up the left edges of panel and button, and RightIn lines up their right
            // edges.
            if (_event.button.ToolTipHorizontalDock == ToolTipHDock.LeftIn)
            {
                mouseOverPanel.LockHorizontal = true;
                posx = _event.button.transform.position.x;
            }
            if (_event.button.ToolTipHorizontalDock == ToolTipHDock.RightIn)
            {
                mouseOverPanel.LockHorizontal = true;
                posx = _event.button.transform.position.x + _event.button.Width - mouseOverPanel.Width;
            }
            if (_event.button.ToolTipHorizontalDock == ToolTipHDock.RightOut)
            {
                mouseOverPanel.LockHorizontal = true;
                // RightOut puts the panel's left edge on the button's right edge.
                posx = _event.button.transform.position.x + _event.button.Width;
            }
            // The z is three below the button's. The panel's Update later overwrites it with -15.
            mouseOverPanel.transform.position = new Vector3(posx, posy, _event.button.transform.position.z - 3);
            // Runs after the move, so the text snaps to the 1/30 grid at its new world position.
            mouseOverPanel.NormaliseTextPosition();
        }
        else
        {
            mouseOverPanel.Visible = false;
        }
	}

	/// <summary>
	/// Hides the panel but keeps its text; the next show overwrites it.
	/// </summary>
	public virtual void ProcessGameEvent(HideMouseOverButtonEvent _event){
        mouseOverPanel.Visible = false;
	}
}
