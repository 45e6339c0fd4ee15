/*
 * Event payloads for drag releases: one carries a building slot with its building and info panel,
 * the other a prep overlay button with the veto panel; both set storeEvent off.
 */
using UnityEngine;

public class DragSlotReleaseEvent : GameEvent {

	public BuildingBase building;
	public BuildingSlot slot;
	public InfoPanelBase panel;

	public DragSlotReleaseEvent(BuildingSlot _slot, BuildingBase _building, InfoPanelBase _panel) : base() {
		building = _building;
		panel = _panel;
		slot = _slot;
		storeEvent = false;
	}
}

public class DragVetoSlotReleaseEvent : GameEvent {

	public PrepOverlayButton button;
	public BuildingPanel_Veto panel;

	public DragVetoSlotReleaseEvent(PrepOverlayButton _button, BuildingPanel_Veto _panel) : base() {
		panel = _panel;
		button = _button;
		storeEvent = false;
	}
}
