/// <summary>
/// Second stage of the guild: turns the Explorers0 layer off and Explorers1 on. Its series points
/// back to ExplorerGuild instead of to itself.
/// </summary>
public class ExplorerGuild_lvl2 : ExplorerGuild
{
    public ExplorerGuild_lvl2()
    {
        layerButtonName = "Explorers1";
        flagsOff.SetFlag(((int)kingdomLayerSet_LayerFlags.Explorers0), true);
        flagsOn.SetFlag(((int)kingdomLayerSet_LayerFlags.Explorers1), true);
        seriesBuildings.Clear();
        seriesBuildings.Add(typeof(ExplorerGuild));
    }
}
