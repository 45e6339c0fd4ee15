/*
 * Defines the level-three witch hut. Its constructor sets both Witch0 and Witch1 in flagsOn.
 * SetupSlots offers nine potion slots under a cap of four. SetupRaceClassOverlayButtons arranges
 * the four toggle buttons two per row over a bordered backdrop. SetStateOverlay hides them and, in
 * Preparation, refills them from the kingdom potion list. This class has no quest check and no
 * Upgrade override, so canUpgrade keeps its constructor value here.
 */
using System.Collections.Generic;

using UnityEngine;

/*
1) Level 0 is the default version of the hut, where they just get 4 potions.
2) Level 1 lets you pick 3 out of the 4 potions.
3) Level 2 adds 2 new potions and lets you pick 3 out of 6 total potions.
4) Level 3 adds 3 more potions and lets you pick 4 out of 9 potions.
 */

public class Witch_lvl3 : BuildingBase
{
	/// <summary>
	/// SetStateOverlay fills these in the same order as the kingdom potion list.
	/// </summary>
	protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

	public Witch_lvl3():base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 200;
		name = "Witch03";
		layerButtonName = "Witch3";
		overlayCenterPoint = new Vector3(17.9f, -10.3f, -3f);
		spriteNum_Header = 53268;
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		seriesBuildings.Add(typeof(Witch_lvl0));
		seriesBuildings.Add(typeof(Witch_lvl1));
		seriesBuildings.Add(typeof(Witch_lvl2));
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Witch0, true);
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Witch1, true);
	}

	protected override void CreateBuildingPanel()
	{
		// The enum's zero state builds the base panel; every other state builds a WitchPanel.
		if (KingdomManager.kingdom.CurrentState == default(KingdomState))
		{
			base.CreateBuildingPanel();
		}
		else
		{
			buildingPanel = WitchPanel.CreateNew(this);
		}
	}

	protected override void SetupSlots()
	{
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();

		// This raises the shared cap to four, the value that Witch_Potion.Trigger compares against
		// the list count.
		KingdomManager.kingdom.Potions.MaxSize = 4;

		//Tier1
		slots.Add(new Witch_Health());
		slots.Add(new Witch_Mana());
		slots.Add(new Witch_Antidote());

		//tier2
		slots.Add(new Witch_Fortitude());
		slots.Add(new Witch_Strength());
		slots.Add(new Witch_DamageToMana());

		//Tier3
		slots.Add(new Witch_Dodge());
		slots.Add(new Witch_Reflex());
		slots.Add(new Witch_Crush());
	}

	public override void AddShopPool()
	{
		base.AddShopPool();
	}

	public override void SetupPrepOverlayButtons()
	{
		prepButtons = new List<PrepOverlayToggleButton>();
	}

	protected override void SetupRaceClassOverlayButtons()
	{
		base.SetupRaceClassOverlayButtons();
		// With two columns, MaxSize 4 gives CeilToInt(4 / 2f) = 2 rows, a 2x2 grid.
		int mutiller = 2;
		int objNumber = mutiller;
		int lines = Mathf.CeilToInt(KingdomManager.kingdom.Potions.MaxSize / (float)mutiller);
		// The offset is local to the building button, lifted 20 units unless the (0,0) fallback
		// replaces it.
		Vector3 zero = overlayCenterPoint - buildingButton.transform.localPosition;
		zero.y += 20f;
		if (overlayCenterPoint.x == 0f && overlayCenterPoint.y == 0f)
		{
			zero = new Vector3(buildingButton.Width / 2f,
				buildingButton.Height / 2f, 0f);
		}
		
		float widthButton = 40f / 30f;
		// 1.333 * 2 / -2 + 0.667 = -0.667, and heighFirst works out the same, so centers fall at
		// -0.667 and 0.667 on each axis.
		float widthFirst = widthButton * objNumber / -2f + widthButton / 2f;
		float heighButton = 40f / 30f;
		float heighFirst = heighButton * lines / -2f + heighButton / 2f;
		int x = 0;
		int y = 0;
		
		// x tracks the lowest left edge and y the highest right edge; the seeds give way to the
		// first button within ±100.
		Vector2 widthMinMax = new Vector2(100, -100);
		Vector2 heighMinMax = new Vector2(100, -100);

		for (int index = 0; index < KingdomManager.kingdom.Potions.MaxSize; index++)
		{
			PrepOverlayToggleButton but = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
			buildingButton.AddChild(but);
			but.transform.localPosition = zero + new Vector3(x * widthButton
				+ widthFirst - but.Width / 2f, y * heighButton
				+ heighFirst - but.Height / 2f, 0);
			but.Visible = false;
			prepOverlayButtons.Add(but);
			if (but.transform.localPosition.x < widthMinMax.x)
			{
				widthMinMax.x = but.transform.localPosition.x;
			}
			if (but.transform.localPosition.x + but.Width > widthMinMax.y)
			{
				widthMinMax.y = but.transform.localPosition.x + but.Width;
			}
			if (but.transform.localPosition.y < heighMinMax.x)
			{
				heighMinMax.x = but.transform.localPosition.y;
			}
			if (but.transform.localPosition.y + but.Height > heighMinMax.y)
			{
				heighMinMax.y = but.transform.localPosition.y + but.Height;
			}
			but.AddEvent(MouseEventType.mouseRelease, typeof(UIShowBuildingPanelEvent), this);
			x++;
			// After two columns, placement wraps to the next row.
			if (x >= mutiller)
			{
				x = 0;
				y++;
			}
		}
		if (prepGrouping != null)
		{
			prepGrouping.Destroy();
		}
		
		// The width stays at -200 only when no button was made, and then no backdrop is built.
		if (widthMinMax.y - widthMinMax.x > 0f)
		{
			float sizeButton = 0.2f;
			float offsetSize = 0.2f;
			// The backdrop covers the 2x2 bounding box with 0.2 extra width and height.
			prepGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
				"textures/UI/panels/basePanel_cutout", new Vector4(0f, 0f, 32f, 32f),
				widthMinMax.y - widthMinMax.x + sizeButton,
				heighMinMax.y - heighMinMax.x + offsetSize, 3, 3, false);
			buildingButton.AddChild(prepGrouping);
			prepGrouping.transform.localPosition = new Vector3(widthMinMax.x - sizeButton / 2f, heighMinMax.x - offsetSize / 2f, -1f);
		}
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		base.SetStateOverlay(kingdomStates);
		// In every state the buttons start hidden, disabled and pushed back to z 2.
		foreach (PrepOverlayToggleButton but in prepOverlayButtons)
		{
			but.Visible = false;
			but.ButtonEnabled = false;
			but.transform.localPosition = new Vector3(but.transform.localPosition.x, but.transform.localPosition.y, 2f);
		}
		if (prepGrouping != null)
		{
			prepGrouping.Visible = false;
		}
		
		if (kingdomStates == KingdomState.Preparation)
		{
			// Old icons and toggles are cleared, so buttons past the end of the potion list show
			// empty.
			foreach (PrepOverlayToggleButton prepOver in prepOverlayButtons)
			{
				if (prepOver.OverlayIcon != null)
				{
					prepOver.OverlayIcon.Destroy();
				}
				prepOver.ToggledOn = false;
			}
			if (prepGrouping != null)
			{
				prepGrouping.Visible = true;
			}
			int id = 0;
			// The potion count must not exceed the four buttons, or indexing throws
			// ArgumentOutOfRangeException.
			foreach (InventoryItem pot in KingdomManager.kingdom.Potions.PotionList)
			{
				// Events are rebuilt only for filled buttons; empty ones keep their previous
				// events.
				prepOverlayButtons[id].ClearAllEvents();
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseRelease, typeof(UIShowBuildingPanelEvent), this);
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseOver, typeof(UIShowItemInfoPanelEvent), pot);
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseOut, typeof(UIHideItemInfoPanelEvent));	
				prepOverlayButtons[id].OverlayIcon = pot.CreateSprite(1f, 1f);
				prepOverlayButtons[id].ToggledOn = true;
				prepOverlayButtons[id].MouseOut();
				id++;
			}
			// This is true when there is no active quest; otherwise it is the quest's prepListBan,
			// which enables or disables every button.
			bool dragBan = true;
			if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
			{
				dragBan = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
			}

			foreach (PrepOverlayToggleButton prepOver in prepOverlayButtons)
			{
				prepOver.Visible = true;
				prepOver.ButtonEnabled = dragBan;
				prepOver.MouseOut();
				// The shown buttons move from z 2 to -0.3.
				prepOver.transform.localPosition = new Vector3(prepOver.transform.localPosition.x, prepOver.transform.localPosition.y, -0.3f);
			}
		}
	}
}
