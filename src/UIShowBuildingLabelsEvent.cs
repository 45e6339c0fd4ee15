/*
 * Carries one show flag, with storeEvent set false.
 */
using UnityEngine;

public class UIShowBuildingLabelsEvent : GameEvent 
{
	public bool show;
	public UIShowBuildingLabelsEvent (bool _show) 
	{
		show = _show;
		storeEvent = false;
	}
	
}
