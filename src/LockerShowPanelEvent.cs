/// <summary>
/// An event that carries a BuildingPanel_Preps panel, created with storeEvent turned off.
/// </summary>
public class LockerShowPanelEvent : GameEvent
{
    public BuildingPanel_Preps panel;

    public LockerShowPanelEvent(BuildingPanel_Preps _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
