/*
 * Wizard's tower building for the kingdom panel that cannot be upgraded. It builds its own text
 * button, which shows the building panel when clicked, and starts with the wizard and sorcerer
 * classes, the blood power glyph, goat and golem enemies and bosses, and three fixed slots.
 */
using System;
using UnityEngine;

public class WizardsTower_Demo : BuildingBase
{
    public WizardsTower_Demo()
        : base (KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "WizardsTower03";
        String resource = "textures/Buildings/AdventurersGuild_lvl2";
        buildingButton = TextButton.CreateNew(7.0f, 1.0f, TextManager.getTextManager().GetText("WizardsTower_Name03"));
        // parentPanel is used here, so the base constructor must already have set it.
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1.0f, 12.5f, -1.0f);


        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip03");
        // The click event carries this building as its argument, so the panel opened is for this
        // instance.
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        glyphTypes.Add(typeof(BloodPowerGlyph));
        enemyTypes.Add(typeof(Goat));
        enemyTypes.Add(typeof(Golem));
        bossTypes.Add(typeof(GoatBoss));
        bossTypes.Add(typeof(GolemBoss));
    }
    protected override void SetupSlots()
    {
        // Base slots come first and the three added slots follow them.
        base.SetupSlots();
        slots.Add(new GlyphMagnet_Fireball());
        slots.Add(new PickupSwap_AttackForMana());
        slots.Add(new PickupSwap_ManaForHealth());
    }
}
