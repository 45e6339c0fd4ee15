/*
 * Builds and maintains one inventory row: a background button whose normal, hover and pressed
 * frames come from a sprite sheet, plus a fixed row of small sub-buttons and item graphics, one
 * per InventorySlot.maximumSlotSize. CreateNew builds the row once. RefreshButton then rebuilds
 * its look and its mouse bindings from a slot: either one item shown through an ItemInfoPanel, or
 * a stack with one sub-button per item. During a drag, SetDraggedImage picks which graphic follows
 * the cursor, SetDragPosition moves it, and Update snaps it back once the left mouse button is up.
 */
using System.Collections.Generic;

using UnityEngine;

public class InventoryItemButton : ButtonBase
{
	// Only one item or button, at a time, can be moved around.
	protected InventoryItem item;
	/// <summary>
	/// Set by CreateNew; SetUsability and the InventorySlot property read it, while RefreshButton
	/// works on whatever slot it is passed.
	/// </summary>
	protected InventorySlot slot;

	/// <summary>
	/// The graphic that follows a drag and that Update snaps back; RefreshButton sets it to null
	/// for an empty single slot, and SetDraggedImage chooses it again.
	/// </summary>
	protected SpriteBase itemGraphic;
	/// <summary>
	/// One graphic per row position; for a stacked slot, index i shows item i of GetAllItems, and
	/// entries are destroyed and replaced on each refresh.
	/// </summary>
	protected List<SpriteBase> itemGraphics;
	/// <summary>
	/// Created once in CreateNew and reused; their bindings are cleared and added again on each
	/// stacked refresh.
	/// </summary>
	protected List<ButtonBase> itemButtons;

	/// <summary>
	/// Local position the dragged graphic returns to, taken from that graphic when it is chosen.
	/// </summary>
	protected Vector3 dragImageReturnPosition;

	protected ItemInfoPanel itemInfo;
	/// <summary>
	/// When false, only hover, exit and drop bindings are added, so items here cannot be clicked,
	/// used or dragged.
	/// </summary>
	protected bool usable;

	/// <summary>
	/// Frame offset 0 to 2; the hover and pressed frames sit 5 and 10 further on.
	/// </summary>
	protected int spriteIndex;
	protected int bgSpriteIndex = 3;

	public InventoryItemButton() : base()
	{
	}

	public InventorySlot InventorySlot {
		get { return slot; }
	}

	public static InventoryItemButton CreateNew(InventorySlot _itemSlot, bool _usable)
	{
		GameObject itemButtonGameObject = new GameObject("InventoryItemButton");
		InventoryItemButton inventoryItemButton = (InventoryItemButton)itemButtonGameObject.AddComponent(typeof(InventoryItemButton));

		inventoryItemButton.normalTexture = "textures/Fog";
		inventoryItemButton.usable = _usable;

		// Unity's integer Random.Range excludes the upper bound, so this is 0, 1 or 2.
		inventoryItemButton.spriteIndex = Random.Range(0, 3);
		// Gives 3 or 4 plus 0, 5 or 10, so one of 3, 4, 8, 9, 13 or 14; for example, draws of 1
		// and 2 give 3 + 1 + 10 = 14.
		inventoryItemButton.bgSpriteIndex = 3 + Random.Range(0, 2) + Random.Range(0, 3) * 5;
		
		SpriteBase normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240 | inventoryItemButton.spriteIndex, 6.733333f, 1.1666666f);
		// Addition binds tighter than |, so the frame is 10240 | (5 + spriteIndex), e.g. 10240 | 7
		// for index 2.
		SpriteBase mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240 | 5 + inventoryItemButton.spriteIndex, 6.733333f, 1.1666666f);
		SpriteBase clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240 | 10 + inventoryItemButton.spriteIndex, 6.733333f, 1.1666666f);

		inventoryItemButton.SetSprites(normalSprite, mouseOverSprite, clickedSprite, null);

		inventoryItemButton.Width = 6.733333f;
		inventoryItemButton.Height = 1.1666666f;
				
		// The sprite itself cannot be clicked on, so attach this button script to it.
		ButtonAttach buttonAttach = (ButtonAttach)inventoryItemButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		inventoryItemButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));

		buttonAttach.Button = inventoryItemButton;
		inventoryItemButton.currentSprite.transform.localPosition = new Vector3(0, 0, 0);

		inventoryItemButton.slot = _itemSlot;
		InventoryItem inventoryItem = _itemSlot.GetItem();
		
		inventoryItemButton.itemButtons = new List<ButtonBase>();
		inventoryItemButton.itemGraphics = new List<SpriteBase>();
		// global:: makes the name mean the InventorySlot type, not this class's InventorySlot
		// property; the row gets as many positions as maximumSlotSize holds at creation time.
		for (int i = 0; i < global::InventorySlot.maximumSlotSize; ++i) {
			SpriteBase itemGraphicBackground = SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(1, 1, 31, 31), 1f, 1f);
			ButtonBase itemButton = ButtonBase.CreateNew(1.0f, 1.0f, itemGraphicBackground, null, null, null);
			inventoryItemButton.itemButtons.Add(itemButton);
			inventoryItemButton.AddChild(itemButton);
			// Positions step 1.2 apart from 0.4166667, so the fifth sits at x = 5.2166667, inside
			// the 6.733333 width; the button sits at z = 1 and its graphic at z = -0.3.
			itemButton.transform.localPosition = new Vector3(0.4166667f + i * 1.2f, 0.06673333f, 1);
			itemButton.PlaySounds = false;
			
			SpriteBase itemGraphic = SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1.0f, 1.0f);
			inventoryItemButton.itemGraphics.Add(itemGraphic);
			inventoryItemButton.AddChild(itemGraphic);
			itemGraphic.transform.localPosition = new Vector3(0.4166667f + i * 1.2f, 0.06673333f, -0.3f);
		}
		
		inventoryItemButton.itemGraphic = inventoryItemButton.itemGraphics[0];

		inventoryItemButton.dragImageReturnPosition = inventoryItemButton.itemGraphic.transform.localPosition;
		inventoryItemButton.PlaySounds = false;
		return inventoryItemButton;
	}

	/// <summary>
	/// Runs every frame: whenever the left button is not held, the chosen graphic goes back to
	/// dragImageReturnPosition, so a released drag leaves it in place.
	/// </summary>
	public override void Update()
	{
		if (itemGraphic != null && !Input.GetMouseButton(0)) {
			itemGraphic.transform.localPosition = dragImageReturnPosition;
		}
	}

	/// <summary>
	/// A slot with MaxItems of 1 or less uses the whole row plus an info panel for its one item; a
	/// larger slot gets one sub-button per item.
	/// </summary>
	public virtual void RefreshButton(InventorySlot _itemSlot)
	{
		if (itemGraphic != null) {
			// Posted before anything is torn down, while the old drag graphic still exists.
			EventManager.AddEvent(new InventoryRefreshDragItemEvent(this));
		}

		ClearAllEvents();
		
		// This is the same number that CreateNew ORs into its frame ids; the ChangeSpriteTo calls
		// below take only the bare frame offsets.
		SpriteSheet invSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(10240);
		
		if (_itemSlot.MaxItems <= 1) {
			InventoryItem inventoryItem = _itemSlot.GetItem();
			
			// Every position is hidden, disabled and re-aligned to its button, leaving only
			// position 0's graphic shown.
			for (int i = 0; i < itemButtons.Count; ++i) {
				itemButtons[i].Visible = false;
				itemButtons[i].ButtonEnabled = false;

				Vector3 newPos = itemButtons[i].transform.localPosition;
				// The single-item layout pushes the sub-buttons back to z = 1; the stacked layout
				// below brings them to -0.3.
				newPos.z = 1f;
				itemButtons[i].transform.localPosition = newPos;

				itemGraphics[i].transform.localPosition = new Vector3(itemButtons[i].transform.localPosition.x, itemButtons[i].transform.localPosition.y, -0.3f);
				itemGraphics[i].Visible = false;
			}
			
			itemGraphics[0].Visible = true;

			if (inventoryItem != null) {
				invSheet.ChangeSpriteTo(normalSprite, spriteIndex);
				invSheet.ChangeSpriteTo(mouseOverSprite, spriteIndex + 5);
				invSheet.ChangeSpriteTo(clickedSprite, spriteIndex + 10);
				
				// Click, use-on-release and drag bindings exist only for usable rows; hover, exit
				// and drop are bound either way.
				if (usable) {
					AddEvent(MouseEventType.mouseClick, typeof(InventoryBeginClickItemEvent), this, _itemSlot, inventoryItem);
					AddEvent(MouseEventType.mouseRelease, typeof(InventoryTryUseItemEvent), _itemSlot, inventoryItem);
					
					AddEvent(MouseEventType.mouseDrag, typeof(InventoryDragItemEvent), this, _itemSlot, inventoryItem);
					AddEvent(MouseEventType.mouseDragAborted, typeof(InventoryDragReleaseAbortedEvent), this, _itemSlot, inventoryItem);
				}
				AddEvent(MouseEventType.mouseOver, typeof(InventoryMouseOverItemEvent), _itemSlot, inventoryItem);
				AddEvent(MouseEventType.mouseOut, typeof(InventoryMouseExitItemEvent), _itemSlot, inventoryItem);

				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), this, _itemSlot);

				if (itemInfo != null) {
					itemInfo.Destroy();
				}

				// Any earlier panel is destroyed first; the new one is built at this button's
				// width and height.
				itemInfo = ItemInfoPanel.CreateNew(inventoryItem, ItemInfoDisplayType.inventory,
					Width, Height, Height);

				AddChild(itemInfo);
				itemInfo.transform.localPosition = new Vector3(0.26666668f, 0.06666667f, -0.3f);

				itemInfo.RefreshPanel();

				// The old position-0 graphic is destroyed and replaced by the panel's ItemGraphic,
				// so a drag moves the panel's own image.
				RemoveChild(itemGraphics[0]);
				itemGraphics[0].Destroy();
				itemGraphics.RemoveAt(0);

				itemGraphics.Insert(0, itemInfo.ItemGraphic);
			} else {
				// One frame for all three states, so hovering or pressing an empty slot shows no
				// change.
				invSheet.ChangeSpriteTo(normalSprite, bgSpriteIndex);
				invSheet.ChangeSpriteTo(mouseOverSprite, bgSpriteIndex);
				invSheet.ChangeSpriteTo(clickedSprite, bgSpriteIndex);

				// Only a drop binding is added, so an empty slot can receive an item but offers
				// nothing to click or drag.
				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), this, _itemSlot);

				// Create Empty Image, and store it.
				itemGraphic = SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1f, 1f);
				AddChild(itemGraphic);
				itemGraphic.transform.localPosition = new Vector3(itemButtons[0].transform.localPosition.x, itemButtons[0].transform.localPosition.y, -0.3f);
				
				RemoveChild(itemGraphics[0]);
				itemGraphics[0].Destroy();
				itemGraphics.RemoveAt(0);
				itemGraphics.Insert(0, itemGraphic);
				itemGraphic.Visible = false;
				// With itemGraphic null, Update moves nothing and the next refresh posts no
				// drag-refresh event, until SetDraggedImage picks a graphic again.
				itemGraphic = null;

				if (itemInfo != null) {
					itemInfo.Destroy();
				}
			}
		} else {
			List<InventoryItem> invItemList = _itemSlot.GetAllItems();
			
			// Stacked slots use frame 18 for every state.
			invSheet.ChangeSpriteTo(normalSprite, 18);
			invSheet.ChangeSpriteTo(mouseOverSprite, 18);
			invSheet.ChangeSpriteTo(clickedSprite, 18);

			if (itemInfo != null) {
				itemInfo.Destroy();
			}


			// Index i shows invItemList[i]; positions past the end of the list get a hidden blank
			// graphic that only accepts drops.
			for (int i = 0; i < itemButtons.Count; ++i) {
				itemButtons[i].Visible = false;
				itemButtons[i].ClearAllEvents();

				Vector3 newPos = itemButtons[i].transform.localPosition;
				newPos.z = -0.3f;
				itemButtons[i].transform.localPosition = newPos;


				itemGraphics[i].Visible = false;


				if (i < invItemList.Count) {	// This slot has an item.
					itemButtons[i].Visible = false;
					itemButtons[i].ButtonEnabled = true;

					// The old graphic at position i is destroyed and this sprite takes its place,
					// keeping itemGraphics aligned with invItemList by index for SetDraggedImage
					// and SetUsability.
					SpriteBase itemSprite = invItemList[i].CreateSprite(1.0f, 1.0f);
					AddChild(itemSprite);
					itemSprite.transform.localPosition = new Vector3(itemButtons[i].transform.localPosition.x, itemButtons[i].transform.localPosition.y, -0.3f);

					RemoveChild(itemGraphics[i]);
					itemGraphics[i].Destroy();
					itemGraphics.RemoveAt(i);

					itemGraphics.Insert(i, itemSprite);


					// Tooltip is the item's name, plus its explanation on a second line when that
					// is not empty.
					itemButtons[i].ToolTip = "!#w#!" + invItemList[i].Name;

					if (invItemList[i].Explanation.Length > 0) {
						itemButtons[i].ToolTip += "\n" + invItemList[i].Explanation;
					}

					itemButtons[i].ToolTipVerticalDock = ToolTipVDock.Top;
					itemButtons[i].ToolTipHorizontalDock = ToolTipHDock.LeftIn;
					
					// A charge count above zero gets a text label over a 70% opaque black backdrop
					// sized to the text, both parented to the item sprite.
					if (invItemList[i].Charges > 0) {
						TextMeshBase textMesh = TextMeshBase.CreateNew("fonts/Arial 24");
						textMesh.Text = "!#w#!" + invItemList[i].Charges;

						itemSprite.AddChild(textMesh);
						textMesh.transform.localPosition = new Vector3(0.0f, 0 + textMesh.Height, -0.1f);

						SpriteBase backdrop = SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, textMesh.Width, textMesh.Height);
						itemSprite.AddChild(backdrop);
						backdrop.SetColor(new Color(0.0f, 0.0f, 0.0f, 0.7f));
						backdrop.transform.localPosition = new Vector3(0.0f, 0.0f, -0.05f);
					}
					// Bindings carry invItemList[i], so each sub-button acts on its own item in
					// the stack.
					if (usable) {
						itemButtons[i].AddEvent(MouseEventType.mouseClick, typeof(InventoryBeginClickItemEvent), this, _itemSlot, invItemList[i]);
						itemButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(InventoryTryUseItemEvent), _itemSlot, invItemList[i]);
						
						itemButtons[i].AddEvent(MouseEventType.mouseDrag, typeof(InventoryDragItemEvent), this, _itemSlot, invItemList[i]);
						itemButtons[i].AddEvent(MouseEventType.mouseDragAborted, typeof(InventoryDragReleaseAbortedEvent), this, _itemSlot, invItemList[i]);
					}
					itemButtons[i].AddEvent(MouseEventType.mouseOver, typeof(InventoryMouseOverItemEvent), _itemSlot, invItemList[i]);
					itemButtons[i].AddEvent(MouseEventType.mouseOut, typeof(InventoryMouseExitItemEvent), _itemSlot, invItemList[i]);

					// This position's drop binding is added only while the list holds no more than
					// MaxItems items.
					if (invItemList.Count <= _itemSlot.MaxItems) {
						itemButtons[i].AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), this, _itemSlot);
					}
				} else {									// This slot doesn't have an item.
					itemButtons[i].ButtonEnabled = true;
					itemButtons[i].Visible = false;

					SpriteBase itemSprite = SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1f, 1f);
					AddChild(itemSprite);
					itemSprite.transform.localPosition = new Vector3(itemButtons[i].transform.localPosition.x, itemButtons[i].transform.localPosition.y, -0.3f);
					
					RemoveChild(itemGraphics[i]);
					itemGraphics[i].Destroy();
					itemGraphics.RemoveAt(i);
					
					itemGraphics.Insert(i, itemSprite);
					itemGraphics[i].Visible = false;

					itemButtons[i].AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), this, _itemSlot);
				}
			}

			// The whole row also accepts drops, under the same count check.
			if (invItemList.Count <= _itemSlot.MaxItems) {
				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), this, _itemSlot);
			}
		}
	}

	/// <summary>
	/// Chooses which graphic follows a drag of _item and records where it returns to; a null
	/// argument or a missing graphics list leaves the current choice unchanged.
	/// </summary>
	public void SetDraggedImage(InventorySlot _itemSlot, InventoryItem _item)
	{
		if (_itemSlot == null) {
			return;
		}

		if (_item == null) {
			return;
		}

		if (itemGraphics == null) {
			return;
		}

		// A single slot always drags position 0, which RefreshButton filled with the info panel's
		// image.
		if (_itemSlot.MaxItems == 1) {
			itemGraphic = itemGraphics[0];
		} else {
			List<InventoryItem> invItemList = _itemSlot.GetAllItems();

			if (invItemList == null) {
				return;
			}

			if (invItemList.Contains(_item)) {
				// An item's index in GetAllItems matches its graphic's index from the last
				// RefreshButton.
				itemGraphic = itemGraphics[invItemList.IndexOf(_item)];
			} else {
				Debug.Log("Trying to drag an item that does not exist in the inventory...");
				EventManager.AddEvent(new SaveStatEvent("Warning", "Trying to drag " + _item.ToString() + " that does not exist in this inventory slot!"));
				// An item not in the slot is logged and reported through a SaveStatEvent, and
				// nothing is dragged.
				itemGraphic = null;
			}
		}

		if (itemGraphic != null) {
			dragImageReturnPosition = itemGraphic.transform.localPosition;
		}
	}

	/// <summary>
	/// Works in world space; the -0.5 offset on x and y is half the size of the 1 by 1 item
	/// graphics.
	/// </summary>
	public void SetDragPosition(Vector3 _dragPosition)
	{
		if (itemGraphic != null) {
			itemGraphic.transform.position = _dragPosition + new Vector3(-0.5f, -0.5f, 0);
		} else {
			Debug.Log("ItemGraphic does not exist...");
		}
	}

	/// <summary>
	/// The highlight is created at most once; it is 0.5 narrower than the button and shifted right
	/// by 0.25, half of that trim.
	/// </summary>
	public override void SetGlow(bool _glow)
	{
		if (_glow) {
			if (glow == null) {
				glow = AnimTutorialHighlight.CreateNew(Width - 0.5f, Height);
				AddChild(glow);
				glow.transform.localPosition = new Vector3(0.25f, 0, -0.1f);
			}
		} else {
			if (glow != null) {
				glow.Destroy();
			}
		}
	}

	/// <summary>
	/// Tints white when usable, gray when not; a single slot always tints position 0, and a stacked
	/// slot tints each position holding _item.
	/// </summary>
	public void SetUsability(InventoryItem _item, bool _usable)
	{
		if (slot.MaxItems <= 1) {
			if (itemGraphics[0] != null) {
				if (_usable) {
					itemGraphics[0].SetColor(Color.white);
				} else {
					itemGraphics[0].SetColor(Color.gray);
				}
			}
		} else {
			List<InventoryItem> items = slot.GetAllItems();

			for (int i = 0; i < items.Count; ++i) {
				if (items[i] == _item) {
					if (itemGraphics[i] != null) {
						if (_usable) {
							itemGraphics[i].SetColor(Color.white);
						} else {
							itemGraphics[i].SetColor(Color.gray);
						}
					}
				}
			}
		}
	}
}
