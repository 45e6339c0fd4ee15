/*
 * Church building that cannot be upgraded. Its constructor adds a button to the kingdom panel that
 * opens this building's panel on click. It also lists priest and monk classes, a heal glyph,
 * serpent and dragon spawn enemies, and their bosses. SetupSlots appends a scout-player slot after
 * the base slots.
 */
using UnityEngine;

public class Church_Demo : BuildingBase {

    public Church_Demo () : base(KingdomManager.interfaceManager.KingdomPanel) {

        canUpgrade = false;

        name = "Church03";

        string buildingImagePath = "textures/Buildings/AdventurersGuild_lvl2";

        buildingButton = TextButton.CreateNew (7f, 1f, TextManager.getTextManager().GetText("Church_Name03"));
        parentPanel.AddChild (buildingButton);
        buildingButton.transform.localPosition = new Vector3 (1, 14, -1);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Church_ToolTip03");
        buildingButton.AddEvent (MouseEventType.mouseClick, typeof (UIShowBuildingPanelEvent), this);

        classTypes.Add (typeof (ClassPriest));
        classTypes.Add (typeof (ClassMonk));

        // The same two classes go into both the class list and the possible-class list.
        possibleClassTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassMonk));

        glyphTypes.Add (typeof (HealGlyph));

        enemyTypes.Add(typeof(Serpent));
        enemyTypes.Add(typeof(DragonSpawn));

        bossTypes.Add(typeof(SerpentBoss));
        bossTypes.Add(typeof(DragonSpawnBoss));

    }

    protected override void SetupSlots() {

        // Base slots come first, so the scout slot is always last.
        base.SetupSlots();

        slots.Add(new Church_ScoutPlayer());

    }
}
