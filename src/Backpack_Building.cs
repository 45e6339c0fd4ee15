/*
 * A kingdom building that offers carried loot as purchasable backpack slots during preparation.
 * The constructor builds its clickable button and centred title. SetupPrepOverlayButtons refills
 * the slots from the loot data and records in noItems whether any slot was filled. SetStateOverlay
 * reads the value left by the latest refill to bring the button forward and queue the backpack
 * tutorial quest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Backpack_Building : BuildingBase
{
	/// <summary>
	/// Starts true so that the button stays at depth 3 until a refill actually places an item.
	/// </summary>
	private bool noItems = true;
    public Backpack_Building()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        //general
        canUpgrade = false;
        upgradeCost = 2000;
        name = "Backpack_Building";

        // building panel
        SpriteBase bpanelbase = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(002, 619, 193, 872), 6.366667f, 8.433333f);
        SpriteBase bpanel_over = SpriteLoader.GetSpriteLoader().CloneSprite(bpanelbase, bpanelbase.Width, bpanelbase.Height);
        buildingButton = ButtonBase.CreateNew(6.366667f, 8.433333f, bpanelbase, null, null, bpanel_over);
        parentPanel.AddChild(buildingButton);
        // The button's right edge lands at x = 20.2 (20 - Width + 0.2 + Width) inside the kingdom
        // panel.
        buildingButton.transform.localPosition = new Vector3(20 - buildingButton.Width + 0.2f, 0, -1);

        // panel title
        TextMeshBase nameText = TextMeshBase.CreateNew("fonts/DDcalli_24");
        nameText.DefaultColor = new Color(1, 0.93333334f, 0.8666667f);
        nameText.Text = TextManager.getTextManager().GetText("Backpack_DisplayName");
        buildingButton.AddChild(nameText);
        // The title is centred horizontally on the button, with its y set 0.65 below the button's
        // height.
        nameText.transform.localPosition = new Vector3((buildingButton.Width / 2) - (nameText.Width / 2), buildingButton.Height - 0.65f, -0.2f);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        slots.Add(new BackpackSlot());
    }

    protected override void CreateBuildingPanel()
    {
    }

    public override void Upgrade()
    {
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        base.SetStateOverlay(kingdomStates);

        // Each state change first moves the button to depth 3; only the preparation state with
        // loot moves it to -1 below.
        buildingButton.transform.localPosition = new Vector3(buildingButton.transform.localPosition.x, buildingButton.transform.localPosition.y, 3);
        
        if (kingdomStates == KingdomState.Preparation)
        {
            if (!noItems)
            {
                // The tutorial quest is queued only while it is not among the completed quests.
                if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutBackpackQuest)))
                    EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutBackpackQuest)));

                buildingButton.transform.localPosition = new Vector3(buildingButton.transform.localPosition.x, buildingButton.transform.localPosition.y, -1);
            }
        }
    }

    public override void SetupPrepOverlayButtons()
    {
        int currentSlot = 0;
        // Reset here so that a round with no lockerable loot leaves the button at depth 3.
        noItems = true;

        // build slots
        foreach (BuildingSlot slot in slots)
        {
            // Every slot is emptied first, so slots beyond this round's loot count hold no
            // leftover item or cost.
            slot.Item = null;
            slot.Cost = 0;
        }

        List<Type> itemList = new List<Type>();
        if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
        {
            foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                // Only lockerable items qualify, and only the first item of each class does. For
                // example, loot holding two items of one class and one of another fills two slots.
                if ((item.ItemType & InventoryItemType.Lockerable) == InventoryItemType.Lockerable && !itemList.Contains(item.GetType()))
                {
                    itemList.Add(item.GetType());

                    // create a new slot if necessary
                    if (slots.Count < (currentSlot + 1))
                    {
                        slots.Add(new BackpackSlot());
                    }

                    slots[currentSlot].Item = item;
                    // The price is twice the base value, so an item with base value 40 costs 80.
                    slots[currentSlot].Cost = item.BaseValue * 2;
                    currentSlot++;
					noItems = false;
                }
            }
        }
            
        // The base call runs after the slots are filled, so it sees the new items and costs.
        base.SetupPrepOverlayButtons();
    }

    private void LinkButtonGroups(Type _buildingType)
    {
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.GetType() == _buildingType)
            {
                prepButtonsGroup = building.PrepButtonsGroup;
            }
        }
    }
}
