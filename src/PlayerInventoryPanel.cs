/*
 * Builds a UI panel that lists a player's inventory as one button per slot and, when created as
 * usable, adds a convert button with a conversion progress bar. CreateNew fills the fields that
 * PopulatePanel reads, lets PopulatePanel lay out the children, then calls RefreshPanel to match
 * the buttons to the slots. PopulatePanel registers a PlayerInventoryPanelHandler with the
 * EventManager, and Destroy removes it. That handler drives the bar and answers the simulated use
 * checks that RefreshPanel posts by calling back into SetUsability.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerInventoryPanel : InfoPanelBase
{
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}


	// # FIELDS #

	protected PlayerObject player;

	/// <summary>
	/// One button per inventory slot, in slot order; RefreshPanel pairs buttons[i] with slot i, so
	/// the list must stay in step with the inventory's slot count.
	/// </summary>
	protected List<InventoryItemButton> buttons;

	protected ButtonBase convertButton;

	protected StatBarSpriteDisplay conversionBar;

	protected PlayerInventoryPanelHandler myHandler;

	protected AnimParticlesMesh conversionBarGlow;

	/// <summary>
	/// Fixed at creation; when false, neither the convert button nor the conversion bar is made, so
	/// both stay null.
	/// </summary>
	protected bool usable;


	// # PROPERTIES #

	public ButtonBase ConversionDisplay
	{
		get { return this.convertButton; }
	}

	public StatBarSpriteDisplay ConversionBar
	{
		get { return this.conversionBar; }
	}


	// # METHODS #

	public static PlayerInventoryPanel CreateNew(PlayerObject _player, bool _usable)
	{
		// Setup object.
		GameObject go = new GameObject();
		PlayerInventoryPanel panel = (PlayerInventoryPanel)go.AddComponent(typeof(PlayerInventoryPanel));
		// These fields must be set before PopulatePanel, which reads player, usable and buttons to
		// build the children.
		panel.buttons = new List<InventoryItemButton>();
		panel.player = _player;
		panel.usable = _usable;
		panel.tabImageNum = 46082;
		panel.PopulatePanel();
		panel.Visible = true;
		panel.RefreshPanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29700, (float)6.93333340, (float)9.60000038);
		SetBackground(background);
		spriteNumber = 4;
		for (int i = 0; i < player.Inventory.NumSlots; ++i)
		{
			InventoryItemButton button = InventoryItemButton.CreateNew(player.Inventory.GetSlot(i), usable);
			buttons.Add(button);
			AddChild(button);
			// Stacks buttons downward from the top: slot i sits (i + 1) button heights plus 0.0667
			// gaps below Height minus 0.25, so slot 0 is highest.
			button.transform.localPosition = new Vector3(0.25f, Height - 0.25f - (i + 1)*(button.Height + 0.06666667f), -0.5f);
		}
		if (usable)
		{
			SpriteBase normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1039, 1, 1);
			SpriteBase downSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1, 1);
			SpriteBase overSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1, 1);
			convertButton = ButtonBase.CreateNew(1, 1, normalSprite, downSprite, overSprite);
			// Each mouse event is wired to its own event class, with the button itself as the
			// constructor argument; the exit event is what the handler uses to put the bar back to
			// the real amount after a preview.
			convertButton.AddEvent(MouseEventType.mouseClick, typeof(ConvertButtonClickEvent), new object[]{convertButton});
			convertButton.AddEvent(MouseEventType.mouseDragRelease, typeof(ConvertButtonDragReleaseEvent), new object[]{convertButton});
			convertButton.AddEvent(MouseEventType.mouseOver, typeof(ConvertButtonEnterEvent), new object[]{convertButton});
			convertButton.AddEvent(MouseEventType.mouseOut, typeof(ConvertButtonExitEvent), new object[]{convertButton});
			AddChild(convertButton);
			convertButton.transform.localPosition = new Vector3((float)5.63999987, 0.844f, 1);
			convertButton.PlaySounds = false;
			Color convBarColor = new Color(0.2f, 0.2f, 0.2f);
			SpriteBase noImage = null;
			SpriteBase underlay = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 129, 988, 158), (float)4.86666679, (float)0.966666639);
			SpriteBase glow = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 159, 988, 188), (float)4.86666679, (float)0.966666639);
			// The bar's maximum starts as the player's conversion threshold and its value as the
			// current conversion amount; the handler later resets both from the player.
			conversionBar = StatBarSpriteDisplay.CreateNew(player.ConversionThreshold, player.ConversionAmount, (float)4.26666689, (float)0.566666663, noImage, underlay, glow, null, true, false);
			conversionBar.TextColor = Color.black;
			conversionBar.TextOutlineColor = new Color(1f, 1f, 1f, 0.5f);
			conversionBar.CurrentValue = player.ConversionAmount;
			AddChild(conversionBar);
			conversionBar.transform.localPosition = new Vector3((float)0.733333349, (float)0.866666675, (float)-0.5);
			conversionBar.AdjustableMaximum = true;
		}
		// Created and registered here and removed in Destroy, so the handler lives exactly as long
		// as the panel.
		myHandler = new PlayerInventoryPanelHandler(this);
		EventManager.AddHandler(myHandler);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		for (int i = 0; i < buttons.Count; ++i)
		{
			// Buttons are matched to slots by index, which relies on the slot count not having
			// shrunk since PopulatePanel.
			buttons[i].RefreshButton(player.Inventory.GetSlot(i));
			bool glow = false;
			// A slot glows if any of its items is of a glowing type; each usable item also posts a
			// simulated InventoryTryUseItemEvent, which the handler turns into a SetUsability
			// call.
			foreach (InventoryItem item in player.Inventory.GetSlot(i).GetAllItems())
			{
				if (player.Inventory.DoesItemGlow(item.GetType()))
				{
					glow = true;
				}
				if (item.Usable)
				{
					EventManager.AddSimulatedEvent(new InventoryTryUseItemEvent(player.Inventory.GetSlot(i), item));
				}
			}
			buttons[i].SetGlow(glow);
		}
		if (conversionBar != null)
		{
			conversionBar.UpdateBar();
			if (player.Inventory.GetConversionBarGlow())
			{
				// The highlight is created once and reused across refreshes, placed over the
				// convert button and slightly in front of it; convertButton exists here because it
				// is made together with conversionBar.
				if (conversionBarGlow == null)
				{
					conversionBarGlow = AnimTutorialHighlight.CreateNew(1f, 1f);
					AddChild(conversionBarGlow);
					conversionBarGlow.transform.localPosition = new Vector3(convertButton.transform.localPosition.x, convertButton.transform.localPosition.y, -0.1f);
				}
			}
			else if (conversionBarGlow != null)
			{
				conversionBarGlow.Destroy();
			}
		}
	}

	public void ShowConversionGlowTrail(Type _itemType)
	{
		foreach (InventoryItemButton button in buttons)
		{
			// Matches on the exact runtime type of the slot's item, so subclasses of _itemType get
			// no trail; each matching slot sends its own trail to the convert button.
			if (button.InventorySlot.GetItem() != null && button.InventorySlot.GetItem().GetType() == _itemType)
			{
				EventManager.AddEvent(new AnimConversionTrailEvent(button.transform.position, ConversionDisplay.transform.position));
			}
		}
	}

	public override void Destroy()
	{
		// The handler is unregistered first so no further events reach a panel that is being torn
		// down.
		EventManager.RemoveHandler(myHandler);
		base.Destroy();
	}

	public void SetUsability(InventoryItem _item, bool _usable)
	{
		foreach (InventoryItemButton button in buttons)
		{
			// Every slot holding the item is updated, so an item present in several slots changes
			// on all of them.
			if (button.InventorySlot.ContainsItem(_item))
			{
				button.SetUsability(_item, _usable);
			}
		}
	}
}
