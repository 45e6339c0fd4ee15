/*
 * Defines the level-one witch hut building. The constructor sets its upgrade cost, its sibling
 * levels and the Witch0 layer flag. SetupSlots offers four potion slots and caps the kingdom
 * potion list at three. SetupRaceClassOverlayButtons lays out one overlay toggle button per
 * allowed potion over a bordered backdrop. SetStateOverlay hides those buttons and, in
 * Preparation, fills them with icons of the potions already chosen. Completing WitchQuest03
 * unlocks the upgrade, and Upgrade queues a spawn of Witch_lvl2.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/*
1) Level 0 is the default version of the hut, where they just get 4 potions.
2) Level 1 lets you pick 3 out of the 4 potions.
3) Level 2 adds 2 new potions and lets you pick 3 out of 6 total potions.
4) Level 3 adds 3 more potions and lets you pick 4 out of 9 potions.
 */

public class Witch_lvl1 : BuildingBase
{
	/// <summary>
	/// Holds the buttons in creation order; SetStateOverlay fills them in the same order as the
	/// kingdom potion list.
	/// </summary>
	protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

	public Witch_lvl1():base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 600;
		name = "Witch01";
		layerButtonName = "Witch1";
		overlayCenterPoint = new Vector3(17.566668f, -10.633333f, -3f);
		spriteNum_Header = 53268;
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		seriesBuildings.Add(typeof(Witch_lvl0));
		seriesBuildings.Add(typeof(Witch_lvl2));
		seriesBuildings.Add(typeof(Witch_lvl3));
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Witch0, true);
	}

	protected override void CreateBuildingPanel()
	{
		// default(KingdomState) is the enum's zero value. Only that state builds the base panel;
		// every other state gets a WitchPanel.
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
		// Both the shared upgrade slots and the kingdom-wide potion cap are overwritten here.
		// Whichever level ran SetupSlots last sets the limit that Witch_Potion.Trigger checks.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
		KingdomManager.kingdom.Potions.MaxSize = 3;

		slots.Add(new Witch_Health());
		slots.Add(new Witch_Mana());
		slots.Add(new Witch_Antidote());
		slots.Add(new Witch_Fortitude());
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}

	public override void AddShopPool()
	{
		base.AddShopPool();
	}

	protected override void SetupRaceClassOverlayButtons()
	{
		base.SetupRaceClassOverlayButtons();
		int mutiller = 3;
		int objNumber = mutiller;
		// Rows needed at three buttons per row. With MaxSize 3, CeilToInt(3 / 3f) gives one row.
		int lines = Mathf.CeilToInt(KingdomManager.kingdom.Potions.MaxSize / (float)mutiller);
		// Positions are relative to the building button because each overlay button becomes its
		// child. The 20-unit lift is lost if the (0,0) fallback below applies.
		Vector3 zero = overlayCenterPoint - buildingButton.transform.localPosition;
		zero.y += 20f;
		if (overlayCenterPoint.x == 0f && overlayCenterPoint.y == 0f)
		{
			zero = new Vector3(buildingButton.Width / 2f,
				buildingButton.Height / 2f, 0f);
		}
		float widthButton = 40f / 30f;
		// This centers the columns. 1.333 * 3 / -2 + 0.667 = -1.333, so columns fall at -1.333, 0
		// and 1.333. For one row, heighFirst is 0.
		float widthFirst = widthButton * objNumber / -2f + widthButton / 2f;
		float heighButton = 40f / 30f;
		float heighFirst = heighButton * lines / -2f + heighButton / 2f;
		int x = 0;
		int y = 0;
		
		// x holds the lowest left edge and y the highest right edge. The 100/-100 seeds give way
		// to any button inside that range.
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
		
		// With MaxSize 0 no button is made and the width stays at -200, so no backdrop is created.
		if (widthMinMax.y - widthMinMax.x > 0f)
		{
			float sizeButton = 0.2f;
			float offsetSize = 0.2f;
			// The backdrop spans the buttons' bounding box plus 0.2 padding on each axis. It is
			// offset by half that padding and placed at z -1.
			prepGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
				"textures/UI/panels/basePanel_cutout", new Vector4(0f, 0f, 32f, 32f),
				widthMinMax.y - widthMinMax.x + sizeButton,
				heighMinMax.y - heighMinMax.x + offsetSize, 3, 3, false);
			buildingButton.AddChild(prepGrouping);
			prepGrouping.transform.localPosition = new Vector3(widthMinMax.x - sizeButton / 2f, heighMinMax.x - offsetSize / 2f, -1f);
		}
	}

	public override void SetupPrepOverlayButtons()
	{
		prepButtons = new List<PrepOverlayToggleButton>();
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// canUpgrade is only ever switched on here, and that happens before the base call runs.
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(WitchQuest03))
			{
				canUpgrade = true;
			}
		}
		
		base.SetStateOverlay(kingdomStates);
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
			foreach (PrepOverlayToggleButton prepOver in prepOverlayButtons)
			{
				if (prepOver.OverlayIcon != null)
				{
					prepOver.OverlayIcon.Destroy();
				}
				prepOver.ToggledOn = false;
				prepOver.ToolTip = System.String.Empty;
			}
			if (prepGrouping != null)
			{
				prepGrouping.Visible = true;
			}
			int id = 0;
			// The id-th button shows the id-th potion. PotionList must not hold more entries than
			// prepOverlayButtons, or the index throws ArgumentOutOfRangeException.
			foreach (InventoryItem pot in KingdomManager.kingdom.Potions.PotionList)
			{
				// Events are rebuilt only on filled buttons, so empty buttons keep whatever events
				// they already had.
				prepOverlayButtons[id].ClearAllEvents();
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseRelease, typeof(UIShowBuildingPanelEvent), this);
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseOver, typeof(UIShowItemInfoPanelEvent), pot);
				prepOverlayButtons[id].AddEvent(MouseEventType.mouseOut, typeof(UIHideItemInfoPanelEvent));	
				prepOverlayButtons[id].OverlayIcon = pot.CreateSprite(1f, 1f);
				prepOverlayButtons[id].ToggledOn = true;
				prepOverlayButtons[id].MouseOut();
				id++;
			}

			// Defaults to true when there is no active quest; otherwise the quest's prepListBan
			// sets whether the buttons are enabled.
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
				prepOver.transform.localPosition = new Vector3(prepOver.transform.localPosition.x, prepOver.transform.localPosition.y, -0.3f);
			}
		}
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl2)));
	}
}
