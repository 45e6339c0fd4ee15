/// <summary>
/// Building slot whose Activate acts only in the Preparation state: it queues removal of the
/// building's current prep and, unless that prep is this slot, queues adding this slot and closing
/// the panel.
/// </summary>
public class OccupiedSlot : BuildingSlot
{
	public OccupiedSlot()
	{
	}

	public override void Activate(BuildingBase _building, InfoPanelBase _panel)
	{
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
		{
			EventManager.AddEvent(new RemovePrepEvent(_building.CurrentPrep));
			if (_building.CurrentPrep != this)
			{
				EventManager.AddEvent(new AddPrepEvent(this, _building));
				EventManager.AddEvent(new UIClosePanelEvent(_panel));
			}
		}
	}

	public virtual void Trigger()
	{
	}
}
