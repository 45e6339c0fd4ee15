using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup listing the slots a building can buy, one button per slot type with its name and cost.
/// A purchase pays the cost and queues the SlotPurchaseEvent; after slotCount purchases, or on
/// cancel, the panel closes. Slot types the building already holds are left out.
/// </summary>
public class PurchaseSlotPanel : InfoPanelBase
{
	protected BuildingBase building;
	protected List<Type> slotTypes;
	protected int slotCount;
	protected bool emptySlot;
	protected int startPurchased;

	protected TextMeshBase titleText;
	protected List<PaperTextButton> slotButtons;
	protected PaperTextButton cancelButton;

	protected float edgeMargin = 0.55f;

	public PurchaseSlotPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static PurchaseSlotPanel CreateNew(BuildingBase _building, List<Type> _slotTypes, int _slotCount, bool _emptySlot = false)
	{
		GameObject panelObject = new GameObject();
		PurchaseSlotPanel panel = (PurchaseSlotPanel)panelObject.AddComponent(typeof(PurchaseSlotPanel));
		panel.building = _building;
		panel.slotTypes = _slotTypes;
		panel.slotCount = _slotCount;
		panel.emptySlot = _emptySlot;

		panel.PopulatePanel();
		panel.RefreshPanel();
		panel.Visible = true;

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

		return panel;
	}

	protected override void PopulatePanel()
	{
		transform.position = new Vector3(5.5f, 4f, -15f);

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(titleText);
		// An empty slot is filled by the purchase; otherwise a new slot is bought.
		titleText.Text = textManager.GetText(emptySlot ? "Kingdom_purchaseSlot_fillEmpty" : "Kingdom_purchaseSlot_title");
		titleText.Width = 8f;

		startPurchased = CountPurchased();
		slotButtons = new List<PaperTextButton>();
		foreach (Type slotType in slotTypes)
		{
			bool owned = false;
			foreach (BuildingSlot held in building.Slots)
			{
				if (held.GetType() == slotType)
				{
					owned = true;
				}
			}
			if (owned)
			{
				continue;
			}

			BuildingSlot slot = (BuildingSlot)InstanceBuilder.Build(slotType);
			PaperTextButton slotButton = PaperTextButton.CreateNew(8f, 1f, slot.ListText + " (" + slot.Cost + ")", 0, "fonts/DDcalli_15");
			AddChild(slotButton);
			slotButton.ToolTip = slot.ToolTip;
			slotButton.AddEvent(MouseEventType.mouseRelease, typeof(AddKingdomGoldEvent), -slot.Cost);
			slotButton.AddEvent(MouseEventType.mouseRelease, typeof(SlotPurchaseEvent), building.GetType(), slotType);
			slotButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), this);
			// Only what the kingdom can pay for can be bought.
			slotButton.ButtonEnabled = KingdomManager.kingdom.Gold >= slot.Cost;
			slotButtons.Add(slotButton);
		}

		cancelButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("System_Button_Cancel"), 1);
		AddChild(cancelButton);
		cancelButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
	}

	/// <summary>
	/// Each refresh after the first follows a purchase, and closes the panel once slotCount
	/// purchases are made.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		if (CountPurchased() - startPurchased >= slotCount)
		{
			EventManager.AddEvent(new UIClosePanelEvent(this));
			return;
		}

		float width = 8f + edgeMargin * 2f;
		float height = edgeMargin + cancelButton.Height + edgeMargin + slotButtons.Count * (1f + edgeMargin) + titleText.Height + edgeMargin;
		SpriteBase borderSprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(width, height, 0);
		SetBackground(borderSprite);

		cancelButton.transform.localPosition = new Vector3(Width / 2f - cancelButton.Width / 2f, edgeMargin, -1f);
		float y = cancelButton.transform.localPosition.y + cancelButton.Height + edgeMargin;
		for (int i = slotButtons.Count - 1; i >= 0; i--)
		{
			slotButtons[i].transform.localPosition = new Vector3(edgeMargin, y, -1f);
			y += slotButtons[i].Height + edgeMargin;
		}
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, y + titleText.Height, -1f);
	}

	/// <summary>
	/// The listed slot types the building now holds.
	/// </summary>
	protected int CountPurchased()
	{
		int count = 0;
		foreach (Type slotType in slotTypes)
		{
			foreach (BuildingSlot held in building.Slots)
			{
				if (held.GetType() == slotType)
				{
					count++;
					break;
				}
			}
		}
		return count;
	}
}
