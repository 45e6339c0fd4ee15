/*
 * Forwards each AddPietyLogMessageEvent's effect to its panel's piety log, passing 1000 to the
 * base handler.
 */
using UnityEngine;

public class GodActiveInfoPanelHandler : GameEventHandler 
{
	protected GodActiveInfoPanel panel;
	
	public GodActiveInfoPanelHandler(GodActiveInfoPanel _panel) : base(1000)
	{
		panel = _panel;
		
		typeList.Add(typeof(AddPietyLogMessageEvent));
	}
	
	public void ProcessGameEvent(AddPietyLogMessageEvent _event)
	{
		panel.AddGodMessage(_event.effect);
	}
}
