/*
 * Church slot costing 17. After placement, it picks one altar at random from the builder's item
 * list and queues an AltarSmashLocationEvent at that altar's grid position, passing false.
 */
using System.Collections.Generic;

public class Church_Heretic : OccupiedSlot {

	public Church_Heretic() : base () {

		listText = TextManager.getTextManager().GetText("Church_PrepName_Heretic");
		toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Heretic");
		cost = 17;
	}

	public override int GetSpriteNumber() {
		return 16402;
	}

	public override void PostPlacementEffect(DungeonBuilderBase _builder) {

		List<AltarSpawnEvent> availableAltars = new List<AltarSpawnEvent>();

		foreach (SpawnPickupEventBase curItem in _builder.ItemList) {
			// This is an exact type comparison, so subclasses of AltarSpawnEvent are not
			// collected.
			if (curItem.GetType() == typeof(AltarSpawnEvent)) {
				availableAltars.Add((AltarSpawnEvent)curItem);
			}
		}

		// With no altars, the slot does nothing.
		if (availableAltars.Count <= 0) {
			return;
		}

		AltarSpawnEvent tempEvent = availableAltars[UnityEngine.Random.Range(0, availableAltars.Count)];

		EventManager.AddEvent(new AltarSmashLocationEvent(_builder.MyGrid, new GridPos(tempEvent.gridX, tempEvent.gridY), 
            false));

	}
}
