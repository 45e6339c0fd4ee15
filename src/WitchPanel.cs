/*
 * Builds a popup panel with one toggle button per building slot, laid out in centred rows, and
 * keeps those buttons in step with the slots. CreateNew creates the GameObject and calls
 * PopulatePanel to create and place the buttons. It then calls RefreshPanel to set their state,
 * and finally registers the panel as a popup. PopulatePanel must run first, because RefreshPanel
 * indexes the button list by slot order. Toggling a button sends a SetPotionPrepEvent for its
 * slot. A right mouse release, or a release on the extra button, closes the panel and re-sends the
 * kingdom's current state.
 */
using UnityEngine;
using System.Collections.Generic;

public class WitchPanel : InfoPanelBase {

	/// <summary>
	/// Filled in the same order as building.Slots, so RefreshPanel pairs slot n with button n.
	/// </summary>
	protected List<PrepOverlayToggleButton> potionButtons;
	BuildingBase building;

	public WitchPanel() {}

	public static WitchPanel CreateNew(BuildingBase _building) {
		GameObject panelObj = new GameObject();
		WitchPanel panel = (WitchPanel) panelObj.AddComponent(typeof(WitchPanel));
		panel.building = _building;
		panel.PopulatePanel();
		panel.RefreshPanel();		
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		return panel;
	}

	protected override void PopulatePanel() {
		potionButtons = new List<PrepOverlayToggleButton>();
		int state = 0;
		int c = 0;

		// Buttons per row for slot counts 1 to 9; for example, 7 slots give rows of 2, 3 and 2.
		// Any other count leaves every entry at zero.
		int[] rowColCount = new int[]{0,0,0,0};
		switch(building.Slots.Count) {
		case 1: rowColCount[0] = 1; break;
		case 2: rowColCount[0] = 2; break;
		case 3: rowColCount[0] = 2; rowColCount[1] = 1; break;
		case 4: rowColCount[0]=2; rowColCount[1] =2; break;
		case 5: rowColCount[0]=3; rowColCount[1] = 2; break;
		case 6: rowColCount[0]=3; rowColCount[1] = 3; break;
		case 7: rowColCount[0]=2; rowColCount[1] = 3; rowColCount[2] = 2; break;
		case 8: rowColCount[0]=3; rowColCount[1] = 3; rowColCount[2] = 2; break;
		case 9: rowColCount[0]=3; rowColCount[1] = 3; rowColCount[2] = 3; break;
		}

		state = 0;
		c=0;
		float maxX = 0;
		float maxY = 0;
		float maxPotionX = 0;
		float colCount = 0;

		// maxPotionX ends as the widest row's count, which sets the shared row width below.
		foreach(int i in rowColCount) {
			if(i>0) 	colCount +=1;
			if(i> maxPotionX) maxPotionX = i;
		}
			
		
		foreach(OccupiedSlot slot in building.Slots) {

			// state is the 1-based position within row c; c advances once state reaches that row's
			// count.
			state++;
			PrepOverlayToggleButton newBut = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
			float rowWidth = (maxPotionX+1)*(newBut.Width+0.3f);


			newBut.slotType = slot.GetType();
			newBut.Cost = slot.Cost;

			newBut.MouseOut();
			AddChild(newBut);
			newBut.AddEvent(MouseEventToggles.toggledOn, typeof(SetPotionPrepEvent), slot, true);
			newBut.AddEvent(MouseEventToggles.toggledOff, typeof(SetPotionPrepEvent), slot, false);
			// Spacing buttons at rowWidth/(count+1) centres each row. With 3 slots (rows of 2 and
			// 1), rowWidth is 3*(Width+0.3). Row 0 sits at rowWidth/3 and 2*rowWidth/3, row 1 at
			// rowWidth/2, each shifted left by Width. Rows step up by Height+0.6 from 0.8.
			newBut.transform.localPosition = new Vector3(rowWidth/(rowColCount[c]+1) * state - newBut.Width, c*(newBut.Height+0.6f)+0.8f, -0.15f);
			// maxX and maxY track the far edges of all buttons, so the background covers them with
			// a 0.2 margin.
			maxX = Mathf.Max(maxX, newBut.transform.localPosition.x+newBut.Width);
			maxY = Mathf.Max(maxY, newBut.transform.localPosition.y+newBut.Height);
			potionButtons.Add(newBut);

			newBut.Visible = true;

			if(state >= rowColCount[c]) {
				c++;
				state = 0;
			}
		}

		SpriteBase newRect = SpriteLoader.GetSpriteLoader().CreatePaperSprite(maxX+0.2f, maxY+0.2f, 1);
	
		SetBackground(newRect);
	
		// Offsets the panel from the building's overlay centre: left by Width, down by half
		// Height, then up 20.
		transform.localPosition = new Vector3(building.OverlayCentrePoint.x - Width, building.OverlayCentrePoint.y - Height/2 + 20 , -10f);

		GhostButton fireBut = GhostButton.CreateNew(30, 20);
		AddChild(fireBut);
		fireBut.transform.localPosition = new Vector3(0,0,0.1f);
		// After the local offset, its world position is pinned to x=0, y=0 with its own z kept.
		fireBut.transform.position = new Vector3(0,0,fireBut.transform.position.z);
		// Both events fire on release, the same pair Update sends on a right mouse release.
		fireBut.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
		fireBut.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), KingdomManager.kingdom.CurrentState);
	}

	public void Update() {
		if(Input.GetMouseButtonUp(1)) {
			EventManager.AddEvent(new UIClosePanelEvent(this));
			EventManager.AddEvent(new SetStateEvent( KingdomManager.kingdom.CurrentState ));
		}
	}

	public override void RefreshPanel() {
		int state = 0;
		foreach(BuildingSlot slot in building.Slots)
		{
			// Destroys the previous icon before a new one may be assigned below, so each refresh
			// replaces the icon.
			if(potionButtons[state].OverlayIcon != null) potionButtons[state].OverlayIcon.Destroy();
			potionButtons[state].ToggledOn = false;		
				
			// Enabled and toggle state change only in Preparation; in other states buttons stay
			// untoggled and keep their earlier ButtonEnabled.
			if(KingdomManager.kingdom.CurrentState == KingdomState.Preparation) {
							
				bool enabled = true;
					

				// Check if this is the quest required item
				if(InfoCarrier.GetInfoCarrier().ActiveQuest != null) {
					QuestBase qb = InfoCarrier.GetInfoCarrier().ActiveQuest;
					// With prepListBan set, listed slot types are disabled; otherwise only listed
					// types stay enabled. With no active quest every button is enabled.
					if(qb.prepListBan) {
						if(qb.prepList.Contains(slot.GetType()) )
							enabled = false;
					}
					else {
						if(!qb.prepList.Contains(slot.GetType()) )
							enabled = false;
					}
				}

				potionButtons[state].ButtonEnabled = enabled;
				Witch_Potion potion = slot as Witch_Potion;
				if(potion != null) {
					potion.CheckToggle();
					potionButtons[state].ToggledOn = potion.Toggle;
				}
			}
			
			potionButtons[state].MouseOut();

			// A non-empty sprite path takes priority over a sprite number; with neither, no icon
			// is set.
			if(slot.GetSpritePath().Length > 0)
			{
				SpriteBase newSp = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath() , 30,30, 1,1);
				potionButtons[state].OverlayIcon = newSp;
			}
			else if (slot.GetSpriteNumber() > -1)
			{
				SpriteBase newSp = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1, 1, slot.GetHueShift());
				potionButtons[state].OverlayIcon = newSp;
			}
			potionButtons[state].ToolTip = slot.ToolTip;

			if(KingdomManager.kingdom.CurrentState != KingdomState.Building && slot.Cost > 0) {

				// If slot cost plus PreparationCost exceeds Gold, the cost line gets a different
				// leading tag. For example, cost 5, PreparationCost 10 and Gold 12 take the first
				// branch.
				if(slot.Cost+KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
					potionButtons[state].ToolTip = "!#a#!"+TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost + "\n!#w#!"+ potionButtons[state].ToolTip;
				else
					potionButtons[state].ToolTip = "!#y#!"+TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost + "\n!#w#!"+ potionButtons[state].ToolTip;
					
						
			}



			state++;
		}			
	}

}
