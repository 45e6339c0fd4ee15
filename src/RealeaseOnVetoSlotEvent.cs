/*
 * Unstored event carrying a slot index and the info panel for a veto-slot release.
 */
using UnityEngine;

	public class RealeaseOnVetoSlotEvent : GameEvent
	{
		public int slotIndex;
		public InfoPanelBase panel;

		public RealeaseOnVetoSlotEvent(int _slotIndex, InfoPanelBase _panel)
		{
			slotIndex = _slotIndex;
			panel = _panel;
			storeEvent = false;
		}
	}
