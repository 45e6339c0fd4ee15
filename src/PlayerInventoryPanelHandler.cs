/*
 * Listens for conversion, tab, level-up and item-use events on behalf of one PlayerInventoryPanel
 * and keeps its conversion bar and item buttons in step with the player. Simulated conversions
 * show a preview on the bar, and the exit and tab events put it back to the player's real amount.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerInventoryPanelHandler : GameEventHandler
{
	/// <summary>
	/// Priority 1000 goes to the base handler; simulated and real event types are registered in
	/// separate lists.
	/// </summary>
	public PlayerInventoryPanelHandler(PlayerInventoryPanel _panel)
		: base(1000)
	{
		panel = _panel;
		simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
		typeList.Add(typeof(UIUpdatePlayerConversionEvent));
		typeList.Add(typeof(ConvertButtonExitEvent));
		typeList.Add(typeof(ShopConvertButtonExitEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(UIChangeTabEvent));
		simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));
	}

	public void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
	{
		if (panel.ConversionBar != null)
		{
			// Projected amount after the conversion. A bonus event is posted only when this amount
			// exceeds the threshold, and it counts whole multiples: 250 with a threshold of 100
			// gives 2, while exactly 100 gives none.
			int value = _event.player.ConversionAmount + _event.conversionAmount;
			if (value > _event.player.ConversionThreshold)
			{
				EventManager.AddSimulatedEvent(new PlayerConvertBonusEvent(_event.player, (int)Mathf.Floor(value / _event.player.ConversionThreshold)));
			}
			// CurrentValue shows the projected total and PreviewValue holds the amount before
			// conversion, so the bar displays the preview until an exit event resets CurrentValue.
			panel.ConversionBar.CurrentValue = value;
			panel.ConversionBar.PreviewValue = _event.player.ConversionAmount;
		}
	}

	public void ProcessGameEvent(UIUpdatePlayerConversionEvent _event)
	{
		if (panel.ConversionBar != null)
		{
			panel.ConversionBar.CurrentValue = _event.player.ConversionAmount;
			panel.ConversionBar.MaxValue = _event.player.ConversionThreshold;
		}
	}

	public void ProcessGameEvent(ConvertButtonExitEvent _event)
	{
		if (panel.ConversionBar != null)
		{
			panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
		}
	}

	public void ProcessGameEvent(ShopConvertButtonExitEvent _event)
	{
		if (panel.ConversionBar != null)
		{
			panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
		}
		// Unlike the plain convert-button exit, the shop version also asks for the tab panels to
		// refresh.
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		panel.RefreshPanel();
	}

	public virtual void ProcessGameEvent(UIChangeTabEvent _event)
	{
		if (panel.ConversionBar != null)
		{
			panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
			panel.ConversionBar.MaxValue = GameManager.player.ConversionThreshold;
		}
	}

	public void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
	{
		panel.SetUsability(_event.item, _event.canUse);
	}


	// # FIELDS #

	protected PlayerInventoryPanel panel;
}
