/*
 * Shows the building's upgrade cost with a coin sprite, an upgrade button, and an icon button for
 * each upgrade slot, stacked upward from the cost line. The upgrade button queues
 * BuildingUpgradeEvent with the building's type on mouse release. It is disabled when gold is
 * short or CanUpgrade is false. The header sits above the slot row when there are slots and above
 * the button otherwise. RefreshPanel redoes the cost text, its centring and the button state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A panel to upgrade the building
/// </summary>
public class BuildingPanel_Upgrade : BuildingPanel_Base
{
    protected TextMeshBase titleText;
    protected TextMeshBase upgradeCostText;
    protected SpriteBase headerSprite;
    protected SpriteBase upgradeCostSprite;
    protected PaperTextButton upgradeButton;

    /// <summary>
    /// Spawns a new building panel
    /// </summary>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public static BuildingPanel_Upgrade CreateNew(BuildingBasePanel_new _parent)
    {
        GameObject gameObject = new GameObject();
        BuildingPanel_Upgrade panel = (BuildingPanel_Upgrade)gameObject.AddComponent(typeof(BuildingPanel_Upgrade));
        panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    /// <summary>
    /// Builds the panel
    /// </summary>
    protected override void PopulatePanel()
    {
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51201, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        titleText.DefaultColor = Color.black;
        AddChild(titleText);
        titleText.Text = textManager.GetText("BuildingPanel_upgrade");
        titleText.Width = 5f;

        // The text to describe the upgrade cost
        upgradeCostText = TextMeshBase.CreateNew("fonts/Arial 28");
        upgradeCostText.DefaultColor = new Color(0.24f, 0.12f, 0);
        AddChild(upgradeCostText);
        // UpgradeCost is turned into text by string concatenation.
        upgradeCostText.Text = parent.Building.UpgradeCost + "";
        upgradeCostSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.75f, 0.75f);
        AddChild(upgradeCostSprite);
        // Coin and cost are centred together: with text width 1.2 and coin width 0.75 the pair
        // spans 2.05, so the coin starts at Width / 2 - 1.025.
        upgradeCostSprite.transform.localPosition = new Vector3(Width / 2 - (upgradeCostText.Width + upgradeCostSprite.Width + 0.1f) / 2, 0.5f, -0.1f);
        upgradeCostText.transform.localPosition = new Vector3(upgradeCostSprite.transform.localPosition.x + upgradeCostSprite.Width + 0.1f, upgradeCostSprite.transform.localPosition.y + upgradeCostSprite.Height / 2 + upgradeCostText.Height / 2, -0.1f);

        upgradeButton = PaperTextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_upgrade"), 0);
        AddChild(upgradeButton);
        upgradeButton.AddEvent(MouseEventType.mouseRelease, typeof(BuildingUpgradeEvent), new object[] { parent.Building.GetType() });
        upgradeButton.ButtonEnabled = true;
        upgradeButton.transform.localPosition = new Vector3(Width / 2 - upgradeButton.Width / 2, upgradeCostSprite.transform.localPosition.y + upgradeCostSprite.Height + 0.3f, -0.4f);
        // Disabled only when the cost exceeds the gold; gold equal to the cost still allows the
        // upgrade.
        if (parent.Building.UpgradeCost > KingdomManager.kingdom.Gold)
            upgradeButton.ButtonEnabled = false;
        // A building that cannot upgrade also has its tooltip cleared.
        if (!parent.Building.CanUpgrade)
        {
            upgradeButton.ButtonEnabled = false;
            upgradeButton.ToolTip = string.Empty;
        }
        // Glow is set only while neither second-guild quest is complete and the button is still
        // enabled, so this check has to come after both disabling checks.
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(SecondGuildQuest)) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(SecondGuildQuestAlt)) && upgradeButton.ButtonEnabled)
        {
            upgradeButton.SetGlow(true);
        }

        // Slot buttons are collected only so the header can be placed from the first one.
        List<PrepOverlayButton> upgrades = new List<PrepOverlayButton>();

        if (parent.Building.UpgradeSlots.Count > 0)
        {
            int i = 0;
            foreach (BuildingSlot slot in parent.Building.UpgradeSlots)
            {
                i++;
                // Create the upgrade slot button
                PrepOverlayButton tButton = PrepOverlayButton.CreateNew(PrepType.Race);
                AddChild(tButton);
                // Slots are spread evenly across baseWidth, so with two slots they are centred at
                // 1/3 and 2/3, in one row 0.4 above the upgrade button.
                tButton.transform.localPosition = new Vector3(baseWidth / (parent.Building.UpgradeSlots.Count + 1) * i - tButton.Width / 2, upgradeButton.transform.localPosition.y + upgradeButton.Height + 0.4f, -0.15f);
                tButton.Visible = true;
                // A non-empty sprite path takes priority over a sprite number; with no path and a
                // number of -1 or lower the button gets no icon.
                if (slot.GetSpritePath().Length > 0)
                {
                    SpriteBase tSprite = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30);
                    tButton.OverlayIcon = tSprite;
                }
                else if (slot.GetSpriteNumber() > -1)
                {
                    SpriteBase tSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(),  1f,  1f, slot.GetHueShift());
                    tButton.OverlayIcon = tSprite;
                }
                tButton.ToolTip = slot.ListText + "\n!#m#!" + slot.ToolTip;
                
                upgrades.Add(tButton);
            }

            // All slot buttons share one y, so the first one fixes the header at 0.4 above the
            // slot row.
            headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, upgrades[0].transform.localPosition.y + upgrades[0].Height + 0.4f, -0.1f);
            titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (22 / 60f), -0.15f); // 2 pixels is 1/30, or 1/60 of a unit, down
        }
        else
        {
            // Without slots the header sits 0.4 above the upgrade button instead.
            headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, upgradeButton.transform.localPosition.y + upgradeButton.Height + 0.4f, -0.1f);
            titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (22 / 60f), -0.15f); // 2 pixels is 1/30, or 1/60 of a unit, down
        }

        SpriteBase bkg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f);
        SetBackground(bkg);

        base.PopulatePanel();
    }

    /// <summary>
    /// Updates the building panel - handles if the player can afford this upgrade or not
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // The button is re-enabled first and then disabled again by the same two checks as
        // PopulatePanel, so each refresh follows the current gold and CanUpgrade.
        upgradeButton.ButtonEnabled = true;
        upgradeCostText.Text = parent.Building.UpgradeCost + "";
        // The cost pair is recentred because the new cost text can have a different width.
        upgradeCostSprite.transform.localPosition = new Vector3(Width / 2 - (upgradeCostText.Width + upgradeCostSprite.Width + 0.1f) / 2, 0.5f, -0.1f);
        upgradeCostText.transform.localPosition = new Vector3(upgradeCostSprite.transform.localPosition.x + upgradeCostSprite.Width + 0.1f, upgradeCostSprite.transform.localPosition.y + upgradeCostSprite.Height / 2 + upgradeCostText.Height / 2, -0.1f);
        if (parent.Building.UpgradeCost > KingdomManager.kingdom.Gold)
        {
            // The marker is prepended after the pair has already been positioned.
            upgradeCostText.Text = "!#a#!" + upgradeCostText.Text;
            upgradeButton.ButtonEnabled = false;
        }
        if (!parent.Building.CanUpgrade)
            upgradeButton.ButtonEnabled = false;
    }
}
