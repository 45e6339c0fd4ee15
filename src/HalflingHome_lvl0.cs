/// <summary>
/// First stage of the halfling home, which can be upgraded for 500. Upgrade runs the base upgrade
/// and then fires a BuildingSpawnEvent for HalflingHome_lvl1, the next building in its series.
/// </summary>
public class HalflingHome_lvl0 : BuildingBase
{
    public HalflingHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 500;
        name = "HalflingHome00";
        layerButtonName = "HalflingQ0";
        overlayCenterPoint = new UnityEngine.Vector3(16.866667f, -9.333333f, -3f);
        spriteNum_Header = 53254;
        seriesBuildings.Add(typeof(HalflingHome_lvl1));
        flagsOn.SetFlag(7, true);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(HalflingHome_lvl1)));
    }
}
