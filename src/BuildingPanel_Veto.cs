/*
 * Builds a bazaar panel that lists the player's carried loot matching the building's sales item
 * types as draggable buttons, above a block of seven veto slots, and then binds those slots to the
 * kingdom's veto list. PopulatePanel lays everything out once from the bottom up, tracking a
 * running height in buildingY, and sizes the paper background to reach the title. RefreshPanel,
 * which CreateNew calls right after PopulatePanel, clears each slot's events and re-adds them from
 * KingdomManager.kingdom.VetoItems. It unlocks the first four slots according to completed quests.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingPanel_Veto : BuildingPanel_Base
{
    protected TextMeshBase titleText;
    protected TextMeshBase prepText;
    /// <summary>
    /// Keys are the loot items chosen for display, one per runtime type; the values stay null here.
    /// </summary>
    protected Dictionary<InventoryItem, PrepOverlayButton> myLoot;
    /// <summary>
    /// Set to the building's sales types only when matching loot exists, and loot must carry all of
    /// these flags to be drawn.
    /// </summary>
    protected InventoryItemType dragType;
    protected SpriteBase headerSprite;
    /// <summary>
    /// Created only when loot is drawn, so it stays null otherwise and PopulatePanel checks it
    /// before positioning it.
    /// </summary>
    protected DDGameObject interestIndicator;
    /// <summary>
    /// Button i shows position i of KingdomManager.kingdom.VetoItems in RefreshPanel.
    /// </summary>
    protected List<PrepOverlayButton> vetoButtons = new();

    public BuildingPanel_Veto() { }

    public List<PrepOverlayButton> VetoButtons { get => vetoButtons; set => vetoButtons = value; }

    /// <summary>
    /// parent must be set before PopulatePanel, which reads parent.Building, and PopulatePanel must
    /// run before RefreshPanel, which indexes vetoButtons.
    /// </summary>
    public static new BuildingPanel_Veto CreateNew(BuildingBasePanel_new _parent)
    {
        GameObject obj = new();
        BuildingPanel_Veto panel = (BuildingPanel_Veto)obj.AddComponent(typeof(BuildingPanel_Veto));
        panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        // Running top edge of the content laid out so far; the loot rows, the header text and the
        // veto slots each stack above it.
        float buildingY = 0;
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51205, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = Color.black;
        titleText.Text = textManager.GetText("Bazaar_VetoPanel_Title");
        titleText.Width = 6f;
        // Any shared flag with the sales types counts here, so hasItems can be true even when the
        // stricter filter below draws nothing; in that case the row loop simply does not run.
        bool hasItems = false;
        if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
        {
            foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                if ((item.ItemType & parent.Building.SalesItemTypes) > 0)
                {
                    hasItems = true;
                }
            }
        }
        if (hasItems)
        {
            dragType = parent.Building.SalesItemTypes;
            myLoot = new Dictionary<InventoryItem, PrepOverlayButton>();
            List<System.Type> addedTypes = new();
            List<InventoryItem> drawItems = new();
            foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                // Keeps loot that carries every sales flag and is not from the locker, and only
                // the first item of each runtime type, so duplicates show once.
                if ((item.ItemType & dragType) == dragType && !item.FromLocker && !addedTypes.Contains(item.GetType()))
                {
                    myLoot.Add(item, null);
                    addedTypes.Add(item.GetType());
                    drawItems.Add(item);
                }
            }
            // Rows hold up to three buttons spread evenly. With five items, the first row uses
            // xPos = baseWidth/4 at 1/4, 2/4 and 3/4. Then itemCount becomes 2, and the second row
            // sits one row higher at baseWidth/3 and 2/3.
            int itemCount = Mathf.Min(3, drawItems.Count);
            float xPos = baseWidth / (itemCount + 1f);
            int row = 0;
            int currItemCount = 0;
            while (drawItems.Count > 0)
            {
                currItemCount++;
                PrepOverlayButton lootButton = PrepOverlayButton.CreateNew(PrepType.Prep);
                lootButton.OverlayIcon = drawItems[0].CreateSprite(1f, 1f);
                AddChild(lootButton);
                // Centers the button on xPos * currItemCount; each later row rises by the button
                // height plus 0.2.
                lootButton.transform.localPosition = new Vector3((xPos * currItemCount) - (lootButton.Width / 2f), (row * (lootButton.Height + .2f)) + .2f, -.2f);
                lootButton.AddEvent(MouseEventType.mouseDrag, typeof(DragLockerableItemEvent), new object[] { drawItems[0], lootButton });
                if(drawItems[0] != null)
                {
                    lootButton.AddEvent(MouseEventType.mouseOver, typeof(PrepItemDetailShowEvent), new object[] { drawItems[0], this });
                    lootButton.AddEvent(MouseEventType.mouseOut, typeof(UIDestroySubPanelEvent), new object[] { this });
                }    
                lootButton.ToolTip = "Drag to a slot to\nveto this item";
                // After the loop this holds the top edge of the highest row.
                buildingY = lootButton.transform.localPosition.y + lootButton.Height;
                drawItems.RemoveAt(0);
                if (currItemCount >= itemCount)
                {
                    itemCount = Mathf.Min(3, drawItems.Count);
                    xPos = baseWidth / (itemCount + 1f);
                    row++;
                    currItemCount = 0;
                }
            }
            prepText = TextMeshBase.CreateNew("fonts/PortCred_20");
            AddChild(prepText);
            prepText.DefaultColor = new Color(0.24f, 0.12f, 0f);
            prepText.Text = textManager.GetText("Bazaar_VetoPanel_Header");
            prepText.Width = 6f;
            // Centered on the panel width, half a unit plus its own height above the loot rows.
            prepText.transform.localPosition = new Vector3((Width/2f)-(prepText.Width/2f), buildingY + .5f + prepText.Height, -.1f);
            buildingY = prepText.transform.localPosition.y;
            interestIndicator = DDGameObject.CreateNew();
            AddChild(interestIndicator);
            // Two jiggling arrow sprites make up the indicator. The second is offset a sixth of a
            // unit right and down and sits slightly behind in z, and both are played with the same
            // delay value.
            AnimTransform arrowAnim1 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            interestIndicator.AddChild(arrowAnim1);
            arrowAnim1.transform.localPosition = new Vector3(0f, 0f, 0f);
            SpriteBase arrowSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203, 399, 271, 467), 1.13333333f, 1.13333333f);
            arrowAnim1.AddChild(arrowSprite1);
            arrowSprite1.transform.localPosition = new Vector3(-0.5f, -2f / 3f, 0f);
            AnimTransform arrowAnim2 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            interestIndicator.AddChild(arrowAnim2);
            arrowAnim2.transform.localPosition = new Vector3(1f / 6f, -1f / 6f, 0f);
            SpriteBase arrowSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(273, 399, 341, 467), 1.13333333f, 1.13333333f);
            arrowAnim2.AddChild(arrowSprite2);
            arrowSprite2.transform.localPosition = new Vector3(-0.5f, -2f / 3f, 0.01f);
            float delay = 1f;
            arrowAnim1.Play(delay, true);
            arrowAnim2.Play(delay, true);
        }
        // Slots 0 to 3 form the upper row and slots 4 to 6 a lower row, placed just above the
        // content laid out so far.
        int vetoCount = 7;
        for(int i = 0; i < vetoCount; i++)
        {
            PrepOverlayButton vetoButton = PrepOverlayButton.CreateNew(PrepType.Prep);
            AddChild(vetoButton);
            vetoButtons.Add(vetoButton);
            // The upper row steps by Width/5, so i = 2 centers on 3/5 of the width, one button
            // height plus 0.2 above the lower row; the tooltip is formatted with the one-based
            // slot number.
            if (i < 4)
            {
                vetoButton.transform.localPosition = new Vector3((float)Width/5*(i+1) - vetoButton.Width/2, buildingY + 0.3f + vetoButton.Height + 0.2f, -.2f);
                vetoButton.ToolTip = string.Format(textManager.GetText("Bazaar_VetoSlot_Locked"), (i + 1));
            }
            else
            {
                // The lower row steps by Width/4, so i = 4, 5 and 6 center on 1/4, 2/4 and 3/4 of
                // the width.
                vetoButton.transform.localPosition = new Vector3((float)Width / 4 * ((i-3)) - vetoButton.Width / 2, buildingY + 0.3f, -.2f);
                vetoButton.ToolTip = textManager.GetText("Bazaar_VetoSlot_Locked_Bank");
            }
            // Every slot starts with this fixed sprite; RefreshPanel replaces it only for filled
            // or open slots.
            vetoButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
            
        }
        // The header sits 0.4 above slot 0, which is the top of the upper row, so at least one
        // veto button must exist.
        headerSprite.transform.localPosition = new Vector3(Width/2f - headerSprite.Width/2, vetoButtons[0].transform.localPosition.y + vetoButtons[0].Height + .4f, -.1f);
        titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, headerSprite.transform.localPosition.y + headerSprite.Height - .233333333f, -.15f);
        // Background height reaches 0.3 past the title's position, covering everything laid out
        // below it.
        SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y +.3f, 1);
        SetBackground(background);
        if(interestIndicator != null)
        {
            // Placed after SetBackground, near the left edge and one unit below Height.
            interestIndicator.transform.localPosition = new Vector3(.2f, Height - 1f, -.2f);
        }
        base.PopulatePanel();
    }

    /// <summary>
    /// Each visited slot drops its old events before new ones are added, so this can run again
    /// after the veto list changes.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        int slot = 0;
        int maxSlot = 0;
        // Each completed quest of the four listed types raises maxSlot by one, and maxSlot is the
        // number of slots among 0 to 3 that open when empty.
        foreach (System.Type t in KingdomManager.questManager.CompleteQuests)
        {
            if (t == typeof(VetoSlotMultiQuest_Guild) || 
                t == typeof(VetoSlotMultiQuest_Thief) ||
                t == typeof(VetoSlotMultiQuest_Church) ||
                t == typeof(VetoSlotMultiQuest_Wizard))
            {
                maxSlot++;
            }
        }
        // Walks VetoItems in order, using slot as the index into vetoButtons, so the list must
        // hold no more entries than the seven buttons.
        foreach(System.Type t in KingdomManager.kingdom.VetoItems)
        {
            vetoButtons[slot].ClearAllEvents();
            if (t != null)
            {
                // The stored entry is a type; an instance is built only to draw its sprite and
                // show its details.
                InventoryItem item = (InventoryItem)InstanceBuilder.Build(t);
                vetoButtons[slot].OverlayIcon = item.CreateSprite(1f, 1f);
                if(item != null)
                {
                    vetoButtons[slot].AddEvent(MouseEventType.mouseOver, typeof(PrepItemDetailShowEvent), new object[] { item, this });
                    vetoButtons[slot].AddEvent(MouseEventType.mouseOut, typeof(UIDestroySubPanelEvent), new object[] { this });
                }
                vetoButtons[slot].ToolTip = textManager.GetText("Bazaar_VetoSlot_Clear");
                vetoButtons[slot].AddEvent(MouseEventType.mouseDragRelease, typeof(DragVetoSlotReleaseEvent), new object[] { vetoButtons[slot], this });
                // Releasing the mouse on a filled slot queues ConfirmChoiceEvent with the
                // clear-confirm text and a VetoClearConfirmEvent carrying the slot index and this
                // panel.
                vetoButtons[slot].AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] { textManager.GetText("Bazaar_VetoSlot_ConfirmClear"), typeof(VetoClearConfirmEvent), new object[] { slot, this } });
            }
            else
            {
                // Empty slots 4 to 6 always open, while slots 0 to 3 open only below maxSlot. With
                // two matching quests, slots 0 and 1 accept drops, and slots 2 and 3 get no events
                // and keep their earlier tooltip.
                if (slot < maxSlot || slot > 3)
                {
                    vetoButtons[slot].OverlayIcon = null;
                    vetoButtons[slot].ToolTip = textManager.GetText("Bazaar_VetoSlot_Open");
                    vetoButtons[slot].AddEvent(MouseEventType.mouseDragRelease, typeof(DragVetoSlotReleaseEvent), new object[] { vetoButtons[slot], this });
                }
            }               
            slot++;
        }
    }
}
