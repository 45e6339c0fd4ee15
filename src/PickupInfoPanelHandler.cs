/*
 * Drives the conversion bar of one PickupInfoPanel. Hovering the convert button runs a simulated
 * conversion that previews the result on the bar. Leaving the button or changing tabs resets the
 * bar, and clicking performs the real conversion and removes the pickup.
 */
using UnityEngine;

public class PickupInfoPanelHandler : GameEventHandler
{
	protected PickupInfoPanel panel;

	public PickupInfoPanelHandler(PickupInfoPanel _panel)
		: base(1000)
	{
		panel = _panel;
		simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
		typeList.Add(typeof(ShopConvertButtonEnterEvent));
		typeList.Add(typeof(ShopConvertButtonExitEvent));
		typeList.Add(typeof(ShopConvertButtonClickEvent));
		typeList.Add(typeof(UIChangeTabEvent));
	}

	public void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
	{
		// Projected total is the current amount plus this item's value. For example, 80 + 50 = 130
		// against a threshold of 100 queues one bonus (130 / 100 in integer division). A total of
		// exactly 100 queues none, because the test is strictly greater.
		int num = _event.player.ConversionAmount + _event.conversionAmount;
		if (num > _event.player.ConversionThreshold)
		{
			EventManager.AddSimulatedEvent(new PlayerConvertBonusEvent(_event.player, (int)Mathf.Floor(num / _event.player.ConversionThreshold)));
		}
		panel.ConversionBar.CurrentValue = num;
		// The bar's current value shows the projected total, and the preview value marks the
		// amount before conversion.
		panel.ConversionBar.PreviewValue = _event.player.ConversionAmount;
	}

	public void ProcessGameEvent(ShopConvertButtonExitEvent _event)
	{
		panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
	}

	public void ProcessGameEvent(ShopConvertButtonEnterEvent _event)
	{
		// A negative ConversionValue means the item cannot be converted, so nothing is previewed.
		if (panel.Pickup.item.ConversionValue >= 0)
		{
			EventManager.AddSimulatedEvent(new PlayerConvertItemEvent(GameManager.player, panel.Pickup.item));
		}
	}

	public void ProcessGameEvent(ShopConvertButtonClickEvent _event)
	{
		if (panel.Pickup.item.ConversionValue >= 0)
		{
			EventManager.AddEvent(new PlayerConvertItemEvent(GameManager.player, panel.Pickup.item));
			// After a real conversion, the pickup is destroyed, taken off the grid, and its panels
			// are closed.
			panel.Pickup.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(panel.Pickup.gridX, panel.Pickup.gridY, panel.Pickup);
			GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		}
	}

	public virtual void ProcessGameEvent(UIChangeTabEvent _event)
	{
		panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
	}
}
