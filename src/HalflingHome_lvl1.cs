/// <summary>
/// Final halfling home stage, which can't be upgraded and is tied to RaceHalfling. It lists lvl0 in
/// its series, reuses lvl0's overlay point and header sprite, and sets flag 59.
/// </summary>
public class HalflingHome_lvl1 : BuildingBase
{
    public HalflingHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "HalflingHome01";
        layerButtonName = "HalflingQ1";
        overlayCenterPoint = new UnityEngine.Vector3(16.866667f, -9.333333f, -3f);
        spriteNum_Header = 53254;
        raceTypes.Add(typeof(RaceHalfling));
        seriesBuildings.Add(typeof(HalflingHome_lvl0));
        flagsOn.SetFlag(59, true);
    }
}
