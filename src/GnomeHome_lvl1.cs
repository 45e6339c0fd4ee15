using UnityEngine;

public class GnomeHome_lvl1 : BuildingBase
{
    public GnomeHome_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // Top level of the gnome home series; building it completes GnomeBuildQuest1, which
        // unlocks the gnome puzzles.
        canUpgrade = false;

        //set the name and the positioning
        name = "GnomeHome01";
        layerButtonName = "GnomeQ1";
        overlayCenterPoint = new Vector3(2.4333334f, -15.2f, -3.0f);

        //set the sprite
        spriteNum_Header = 53257;
        string spritePath = @"textures/Buildings/GnomeHome_lvl1";

        //this building lets you recruit gnome units
        raceTypes.Add(typeof(RaceGnome));

        seriesBuildings.Add(typeof(GnomeHome_lvl0));

        flagsOn.SetFlag(62, true);
    }
}
