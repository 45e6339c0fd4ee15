/*
 * GameEvent with no data, built with storeEvent set false.
 */
using UnityEngine;

public class UIShowKingdomEvent:GameEvent {
		
	public UIShowKingdomEvent () 
	{
		storeEvent = false;
	}
	
}
