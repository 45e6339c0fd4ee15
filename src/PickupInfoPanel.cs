/*
 * Info panel for an item lying on the grid. It shows the item's details, a pick-up button, a
 * compare button and a convert button, plus a bar with the player's conversion progress. The
 * convert button's events go to a PickupInfoPanelHandler that is registered when the panel is
 * built and removed when it is destroyed. CreateNew has to set the pickup before PopulatePanel
 * runs, because every widget reads pickup.item. RefreshPanel then enables the pick-up button only
 * when the inventory can take the item.
 */
using UnityEngine;

public class PickupInfoPanel : InfoPanelBase
{
	protected PickupInfoPanelHandler panelHandler;

	protected ButtonBase convertButton;

	protected ButtonBase pickButton;

	protected ButtonBase compareButton;

	protected StatBarSpriteDisplay conversionBar;

	protected ItemInfoPanel itemInfo;

	protected PickupInteraction pickup;

	public PickupInteraction Pickup
	{
		get
		{
			return pickup;
		}
	}

	public ButtonBase ConversionDisplay
	{
		get
		{
			return convertButton;
		}
	}

	public StatBarSpriteDisplay ConversionBar
	{
		get
		{
			return conversionBar;
		}
	}

	public ButtonBase MainButton
	{
		get
		{
			return pickButton;
		}
	}

	public static PickupInfoPanel CreateNew(PickupInteraction _pickup)
	{
		GameObject gameObject = new GameObject();
		PickupInfoPanel pickupInfoPanel = (PickupInfoPanel)gameObject.AddComponent(typeof(PickupInfoPanel));
		// Assigned before PopulatePanel, which reads pickup.item throughout.
		pickupInfoPanel.pickup = _pickup;
		pickupInfoPanel.PopulatePanel();
		pickupInfoPanel.RefreshPanel();
		return pickupInfoPanel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Makes the panel close when panels flagged for MoveEvent are removed, for example after a
		// pickup or a sale.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29705, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		spriteNumber = 9;
		itemInfo = ItemInfoPanel.CreateNew(pickup.item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
		AddChild(itemInfo);
		// Places the item details 0.45 units below the panel's top edge, measured down to the
		// details' own height.
		itemInfo.transform.localPosition = new Vector3(1f, Height - 0.45f - itemInfo.Height, -0.1f);
		itemInfo.AddHotkeyInfo(GameManager.player.Inventory.GetHotKeyString(pickup.item.GetType()));
		pickButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Pick_Up"), 2, "fonts/DDCalli_18");
		// One release fires both the pickup event, carrying the item and this pickup, and the end
		// of any compare view.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(ItemPickupEvent), pickup.item, pickup);
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEndEvent));
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(0.96666664f, 1.8666667f, -0.5f);
		compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent));
		AddChild(compareButton);
		compareButton.transform.localPosition = new Vector3(3.8666666f, 1.8666667f, -0.5f);
		SpriteBase spriteFromNumber2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1039, 1f, 1f);
		SpriteBase spriteFromNumber3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1f, 1f);
		SpriteBase spriteFromNumber4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1f, 1f);
		convertButton = ButtonBase.CreateNew(1f, 1f, spriteFromNumber2, spriteFromNumber3, spriteFromNumber4);
		// Each convert event carries the button itself. PickupInfoPanelHandler handles the enter,
		// exit and click events.
		convertButton.AddEvent(MouseEventType.mouseRelease, typeof(ShopConvertButtonClickEvent), convertButton);
		convertButton.AddEvent(MouseEventType.mouseOver, typeof(ShopConvertButtonEnterEvent), convertButton);
		convertButton.AddEvent(MouseEventType.mouseOut, typeof(ShopConvertButtonExitEvent), convertButton);
		AddChild(convertButton);
		convertButton.transform.localPosition = new Vector3(5.64f, 0.844f, 1f);
		convertButton.PlaySounds = false;
		Color background = new Color(0.2f, 0.2f, 0.2f);
		SpriteBase foreground = null;
		SpriteBase unfilled = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 129f, 988f, 158f), 4.866667f, 0.96666664f);
		SpriteBase filled = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 159f, 988f, 188f), 4.866667f, 0.96666664f);
		// The bar starts from the player's conversion threshold as its maximum and the player's
		// current conversion amount as its value.
		conversionBar = StatBarSpriteDisplay.CreateNew(GameManager.player.ConversionThreshold, GameManager.player.ConversionAmount, 4.266667f, 0.56666666f, foreground, unfilled, filled, null, true, false);
		conversionBar.TextColor = Color.black;
		conversionBar.TextOutlineColor = new Color(1f, 1f, 1f, 0.5f);
		conversionBar.CurrentValue = GameManager.player.ConversionAmount;
		AddChild(conversionBar);
		conversionBar.transform.localPosition = new Vector3(0.73333335f, 0.8666667f, -0.5f);
		// Lets the bar's maximum change after creation.
		conversionBar.AdjustableMaximum = true;
		// The handler is registered here and unregistered in Destroy, so it lives exactly as long
		// as the panel.
		panelHandler = new PickupInfoPanelHandler(this);
		EventManager.AddHandler(panelHandler);
		// The panel's tab shows the item's own sprite and hue.
		tabImageNum = pickup.item.SpriteNumber;
		tabImageHue = pickup.item.HueShift;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// Interacting does nothing while the inventory cannot take the item, because RefreshPanel
		// disables the button in that case.
		if (pickButton.ButtonEnabled)
		{
			pickButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		conversionBar.UpdateBar();
		bool buttonEnabled = GameManager.player.Inventory.CanAddItem(pickup.item);
		pickButton.ButtonEnabled = buttonEnabled;
	}

	public override void Destroy()
	{
		// The handler is removed before base teardown, so no later convert events reach a
		// destroyed panel.
		EventManager.RemoveHandler(panelHandler);
		base.Destroy();
	}
}
