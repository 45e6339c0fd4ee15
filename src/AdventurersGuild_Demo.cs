/*
 * Configures a guild building that cannot be upgraded and that creates its own text button on the
 * kingdom panel; clicking the button raises UIShowBuildingPanelEvent for this building. It offers
 * fighters and berserkers, a death-protection glyph and lockerable item sales. It lists six enemy
 * kinds with a boss for each. Its name string is the same one the level-3 guild uses.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdventurersGuild_Demo : BuildingBase
{
    public AdventurersGuild_Demo()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;

        name = "AdventurersGuild03";
        string spriteName = "textures/Buildings/AdventurersGuild_lvl2";
        List<UnityEngine.Vector3> points = new List<Vector3>();
        points.Add(new Vector3(0.1f, 0.6f));
        points.Add(new Vector3(0.1f, 1.7f));
        points.Add(new Vector3(1, 2.3f));
        points.Add(new Vector3(1, 2.5f));
        points.Add(new Vector3(1.5f, 2.4f));
        points.Add(new Vector3(2.5f, 2.8f));
        points.Add(new Vector3(3, 2));
        points.Add(new Vector3(3, 1));
        points.Add(new Vector3(1.1f, 0));

        Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(points);

        buildingButton = TextButton.CreateNew(7, 1, TextManager.getTextManager().GetText("AdventurersGuild_Name03"));
        // The button is parented before its localPosition is set, so the position (1, 17) is
        // measured from the kingdom panel.
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1, 17, -1);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        // classTypes and possibleClassTypes get the same two classes here, unlike the numbered
        // guild levels, where the first list grows with level.
        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));

        glyphTypes.Add(typeof(DeathProtectionGlyph));

        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));
        enemyTypes.Add(typeof(GooBlob));

        bossTypes.Add(typeof(MeatManBoss));
        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));
        bossTypes.Add(typeof(GooBlobBoss));
    }

    /// <summary>
    /// Adds no slots beyond those the base creates.
    /// </summary>
    protected override void SetupSlots()
    {
        base.SetupSlots();
    }
}
