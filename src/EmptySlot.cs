/// <summary>
/// An empty building slot: during the preparation state a click is queued as a ClickSlotEvent, and
/// otherwise a purchase panel opens for the building's slot types.
/// </summary>
public class EmptySlot : OccupiedSlot
{
	public EmptySlot()
	{
		listText = TextManager.getTextManager().GetText("Building_PrepName_Empty");
	}

	public override void Activate(BuildingBase _building, InfoPanelBase _panel)
	{
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
		{
			EventManager.AddEvent(new ClickSlotEvent(this, _building, _panel));
		}
		else
		{
			PurchaseSlotPanel.CreateNew(_building, _building.SlotTypes, 1, true);
		}
	}
}
