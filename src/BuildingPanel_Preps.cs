/*
 * Builds the preparation panel for a building: a grid of slot buttons that accept dragged items
 * and clicks, topped by a header and a title. For AdventurersGuild_lvl2 and lvl3, it can also add
 * a locker section beneath the slots. That section lists one draggable button per eligible loot
 * type, with a heading and an animated indicator, and triggers LockerShowPanelEvent. PopulatePanel
 * builds everything bottom-up with a running y. RefreshPanel then walks parent.Building.Slots in
 * the same order as slotButtons to set icons, fade state, cost tooltips and click handlers.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingPanel_Preps : BuildingPanel_Base {

	protected SpriteBase headerSprite;

	protected TextMeshBase titleText;

	protected TextMeshBase prepText;

	protected List<PrepOverlayButton> slotButtons;

	protected DDGameObject interestIndicator;
	
	/// <summary>
	/// Holds each loot item chosen for the locker row, added with a null button value.
	/// </summary>
	protected Dictionary<InventoryItem, PrepOverlayButton> myLoot;

	/// <summary>
	/// The building's SalesItemTypes bits; a loot item is listed only if its ItemType has every one
	/// of these bits.
	/// </summary>
	protected InventoryItemType dragType;

	public void Update () {
		base.Update ();

		if(stoppedMoving == true && normalisedText == false){
			normalisedText = true;
			titleText.NormalisePosition();
			// prepText is created only in locker mode, hence the null check.
			if(prepText!=null){
				prepText.NormalisePosition();
			}
			headerSprite.NormalisePosition();
		}

	}

	public static BuildingPanel_Preps CreateNew(BuildingBasePanel_new _parent){
		GameObject prefab = new GameObject();
		BuildingPanel_Preps BuildingPanel_PrepsList = (BuildingPanel_Preps)prefab.AddComponent(typeof(BuildingPanel_Preps));
		
		BuildingPanel_PrepsList.parent = _parent;
		
		BuildingPanel_PrepsList.PopulatePanel ();				
		BuildingPanel_PrepsList.RefreshPanel();
		
		return BuildingPanel_PrepsList;
	}

	protected override void PopulatePanel(){
		float y = 0;

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = Color.black;
		titleText.Text = textManager.GetText("BuildingPanel_preps");
		titleText.Width = 6.0f;

		int spriteNumber = 51200;
		if(parent.Building.GetType() == typeof(AdventurersGuild_lvl2) || parent.Building.GetType() == typeof(AdventurersGuild_lvl3)){
			spriteNumber = 51208;
			titleText.Text = textManager.GetText("AdventurersGuild_LockerPanel_Title");

			bool validLoot = false;
			
			if(InfoCarrier.GetInfoCarrier().LootData.loot != null){
				foreach(InventoryItem ii in InfoCarrier.GetInfoCarrier().LootData.loot){
					// Any shared ItemType bit makes the loot count as valid, a looser test than
					// the all-bits match used when listing items below.
					if((ii.ItemType & parent.Building.SalesItemTypes)>0){
						validLoot = true;
					}
				}
			}
			
			if(validLoot){
				EventManager.AddEvent(new LockerShowPanelEvent(this));
				
				dragType = parent.Building.SalesItemTypes;
				myLoot = new Dictionary<InventoryItem, PrepOverlayButton>();
				
				List<System.Type> alreadySeen = new List<System.Type>();
				List<InventoryItem> items = new List<InventoryItem>();
				foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot){
					// Keeps only items that hold all dragType bits and did not come from the
					// locker, and only the first item of each concrete type.
					if((item.ItemType & dragType) == (dragType) && item.FromLocker == false && alreadySeen.Contains(item.GetType()) == false){
						myLoot.Add(item,null);
						alreadySeen.Add(item.GetType());
						items.Add (item);
					}
				}

				// Rows hold up to three buttons, and each new row recomputes its count from the
				// items left: 5 items give a row of 3 spaced at baseWidth/4 and a row of 2 spaced
				// at baseWidth/3.
				int numberInRow = Mathf.Min(3,items.Count);
				float xSpace = baseWidth/(numberInRow+1);
				int row = 0;
				int col = 0;

				while(items.Count>0){
					col ++;

					PrepOverlayButton lootButton = PrepOverlayButton.CreateNew(PrepType.Prep);
					lootButton.OverlayIcon = items[0].CreateSprite(1f,1f);
					
					AddChild(lootButton);
					// Rows grow upward from 0.2, each one button height plus 0.2 above the last.
					lootButton.transform.localPosition = new Vector3((xSpace*col)-lootButton.Width/2,row*(lootButton.Height+0.2f)+0.2f,-0.2f);
					lootButton.AddEvent(MouseEventType.mouseDrag, typeof(DragLockerableItemEvent), new object[]{items[0], lootButton});
					
					if(items[0] != null){
						lootButton.AddEvent(MouseEventType.mouseOver,typeof(PrepItemDetailShowEvent), new object[]{items[0],this});
						lootButton.AddEvent(MouseEventType.mouseOut,typeof(UIDestroySubPanelEvent), new object[]{this});
					}
					lootButton.ToolTip = "Drag to a slot to\nlocker this item";


					// y tracks the top of the latest button, so the heading can be placed above
					// the whole locker grid.
					y = lootButton.transform.localPosition.y+lootButton.Height;

					// Removing the front item each pass is what ends the loop, and it keeps
					// items[0] as the item for the next button.
					items.RemoveAt(0);

					if(col>=numberInRow){
						numberInRow = Mathf.Min(3,items.Count);
						xSpace = baseWidth/(numberInRow+1);
						row ++;
						col = 0;
					}
				}

				prepText = TextMeshBase.CreateNew("fonts/PortCred_20");
				AddChild(prepText);
				prepText.DefaultColor = new Color(0.24f,0.12f,0f);
				prepText.Text = textManager.GetText("AdventurersGuild_LockerPanel_Header");
				prepText.Width = 6.0f;
				// The heading sits 0.5 plus its own height above the locker grid, and y then
				// follows it so the slots start above it.
				prepText.transform.localPosition = new Vector3(this.Width/2 - (prepText.Width)/2,y+0.5f + prepText.Height,-0.1f);

				y = prepText.transform.localPosition.y;
				
				interestIndicator = DDGameObject.CreateNew(0,0);
				
				AddChild(interestIndicator);
				
				
				AnimTransform wobbler = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
				interestIndicator.AddChild(wobbler);

				wobbler.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
				
				SpriteBase ssb = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203,399,271,467), 1.1333333f,1.1333333f);
				wobbler.AddChild(ssb);
				ssb.transform.localPosition = new Vector3(-0.5f,-0.6666667f,0);
				
				AnimTransform wobbler2 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
				interestIndicator.AddChild(wobbler2);
				wobbler2.transform.localPosition = new Vector3(0.1666667f,-0.1666667f,0.0f);
				
				SpriteBase ssb2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(273,399,341,467), 1.1333333f,1.1333333f);
				wobbler2.AddChild(ssb2);
				ssb2.transform.localPosition = new Vector3(-0.5f,-0.6666667f,0.01f);
				
				float delay = 1.0f;
				wobbler.Play(delay, true);
				wobbler2.Play(delay, true);

			}
		}


		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 6.6666665f, 1.3f);
		AddChild(headerSprite);


		slotButtons = new List<PrepOverlayButton>();

		int xi;
		int bi = 0;
		int[] bits = new int[4];
		bits[0] = 0;
		bits[1] = 0;
		bits[2] = 0;
		bits[3] = 0;
		// bits lists how many slot buttons go in each row, bottom row first; e.g. 7 slots give
		// rows of 2, 3 and 2. Only counts from 1 to 9 have a layout.
		switch(parent.Building.Slots.Count){
		case 1:
			bits[0] = 1;
			break;
		case 2:
			bits[0] = 2;
			break;
		case 3:
			bits[0] = 2;
			bits[1] = 1;
			break;
		case 4:
			bits[0] = 2;
			bits[1] = 2;
			break;
		case 5:
			bits[0] = 3;
			bits[1] = 2;
			break;
		case 6:
			bits[0] = 3;
			bits[1] = 3;
			break;
		case 7:
			bits[0] = 2;
			bits[1] = 3;
			bits[2] = 2;
			break;
		case 8:
			bits[0] = 3;
			bits[1] = 3;
			bits[2] = 2;
			break;
		case 9:
			bits[0] = 3;
			bits[1] = 3;
			bits[2] = 3;
			break;
		}
		xi = 0;
		bi = 0;
		y += 0.3f;
		float x = (baseWidth/(bits[0]+1));
		foreach(BuildingSlot bs in parent.Building.Slots){
			xi++;

			PrepOverlayButton pob = PrepOverlayButton.CreateNew(PrepType.Prep);
			AddChild(pob);
			pob.transform.localPosition = new Vector3(x*xi - pob.Width/2,y,-0.2f);
			slotButtons.Add(pob);
			pob.Visible = true;

			// When a row fills, y moves up 1.5 and x is respaced for the next row's count; after
			// the final slot, bi has moved to an empty row that is only read for x.
			if(xi >= bits[bi]){
				bi++;
				xi=0;
				y += 1.5f;
				x = (baseWidth/(bits[bi]+1));
			}
			// Dropping a dragged item on the button hands the slot, the building and this panel to
			// DragSlotReleaseEvent.
			pob.AddEvent(MouseEventType.mouseDragRelease, typeof(DragSlotReleaseEvent), new object[]{bs, parent.Building, this});
			if(bs.Item != null){
				pob.AddEvent(MouseEventType.mouseOver,typeof(PrepItemDetailShowEvent), new object[]{bs.Item,this});
				pob.AddEvent(MouseEventType.mouseOut,typeof(UIDestroySubPanelEvent), new object[]{this});
			}
		}

		// The header goes 0.4 above the last slot button, which is in the top row, so the building
		// needs at least one slot.
		headerSprite.transform.localPosition = new Vector3(this.Width/2 - (headerSprite.Width)/2,slotButtons[slotButtons.Count-1].transform.localPosition.y+slotButtons[slotButtons.Count-1].Height+0.4f,-0.1f);

		titleText.transform.localPosition = new Vector3(this.Width/2 - (titleText.Width)/2,headerSprite.transform.localPosition.y+headerSprite.Height-0.2f-0.03333333f,-0.15f);
	
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth,titleText.transform.localPosition.y+0.3f,1);
		SetBackground(bg);

		// Placed after SetBackground so it uses the panel's Height as it stands once the
		// background is set: 1.0 below the top, near the left edge.
		if(interestIndicator!=null){
			interestIndicator.transform.localPosition = new Vector3(0.2f,Height-1.0f,-0.2f);
		}

		base.PopulatePanel();
	}
	
	public override void RefreshPanel(){
		base.RefreshPanel();


		int i=0;
		int r = 0;
		// Index i assumes Slots enumerates in the same order and count as when slotButtons was
		// built.
		foreach(BuildingSlot bs in parent.Building.Slots){
			if(slotButtons[i].OverlayIcon != null){
				// The previous icon is destroyed every time; a new one is made only if the slot
				// gives a sprite path or a sprite number above -1.
				slotButtons[i].OverlayIcon.Destroy();
			}
			if(bs.GetSpritePath().Length > 0){
				SpriteBase ssb = SpriteLoader.GetSpriteLoader().CreateSprite(bs.GetSpritePath(),30,30,1f,1f);
				slotButtons[i].OverlayIcon = ssb;
			}else if(bs.GetSpriteNumber()>-1){
				SpriteBase ssb = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(bs.GetSpriteNumber(), 1, 1, bs.GetHueShift());
				slotButtons[i].OverlayIcon = ssb;
			}

			// This method only ever sets faded slots to look disabled; it never restores them.
			if(bs.faded){
				slotButtons[i].LookDisabled();
			}

			// The cost line's marker depends on whether this slot's cost plus the kingdom's
			// PreparationCost exceeds the gold: e.g. cost 30 and PreparationCost 20 against 45
			// gold gives 50, which takes the first branch.
			if(bs.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold){
				slotButtons[i].ToolTip = bs.ListText + "\n!#a#!"+TextManager.getTextManager().GetText("Kingdom_prepcost_display")+bs.Cost.ToString() + "\n!#m#!"+bs.ToolTip;
			}else{
				slotButtons[i].ToolTip = bs.ListText + "\n!#y#!"+TextManager.getTextManager().GetText("Kingdom_prepcost_display")+bs.Cost.ToString() + "\n!#m#!"+bs.ToolTip;
			}

			// A filled slot rebinds its hover detail to the current item and drops the text
			// tooltip.
			if(bs.Item != null){
				slotButtons[i].RemoveEvent(MouseEventType.mouseOver,typeof(PrepItemDetailShowEvent));
				slotButtons[i].AddEvent(MouseEventType.mouseOver,typeof(PrepItemDetailShowEvent), new object[]{bs.Item,this});
				slotButtons[i].ToolTip = string.Empty;
			}

			if(bs.GetType() == typeof(BuildingSlot)){
				r++;
			}

			// Removing before adding keeps one ClickSlotEvent bound to this slot across repeated
			// refreshes.
			slotButtons[i].RemoveEvent(MouseEventType.mouseRelease,typeof(ClickSlotEvent));
			slotButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(ClickSlotEvent), new object[]{bs, parent.Building, this});
			i++;
		}


		titleText.NormalisePosition();
		if(prepText!=null){
			prepText.NormalisePosition();
		}
		headerSprite.NormalisePosition();
	}
}
