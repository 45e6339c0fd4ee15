/*
 * Two events with no payload that differ only in the text their ToString appends to the base
 * string.
 */
using UnityEngine;

public class DrinkTea01Event : GameEvent {

	public DrinkTea01Event() {}

	public override string ToString() {
		return base.ToString() + "holy crap, you drank it! " ;
	}
}

public class DrinkTea02Event : GameEvent {

	public DrinkTea02Event() {}

	public override string ToString() {
		return base.ToString() + "confirmed tea consumption";
	}
}
