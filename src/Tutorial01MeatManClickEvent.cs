/*
 * Event handed to the tutorial 01 meat man's pacifist effect, created with storeEvent off.
 */
using UnityEngine;

public class Tutorial01MeatManClickEvent:GameEvent {
	
	public Tutorial01MeatManClickEvent () {
		storeEvent = false;
	}
	
}
