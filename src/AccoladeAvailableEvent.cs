/// <summary>
/// Event carrying one accolade, built with storeEvent set to false.
/// </summary>
public class AccoladeAvailableEvent : GameEvent
{
    public AccoladeBase accolade;

    public AccoladeAvailableEvent(AccoladeBase _accolade)
    {
        accolade = _accolade;
        storeEvent = false;
    }
}
