/// <summary>
/// Carries a god handler instance rather than a type, plus a piety cost, with storeEvent cleared,
/// unlike ConvertGodEvent.
/// </summary>
public class ConvertGodMessageEvent : GameEvent
{
    public BaseGodHandler godHandler;
    public int pietyCost;

    public ConvertGodMessageEvent(BaseGodHandler _godHandler, int _pietyCost)
    {
        this.godHandler = _godHandler;
        this.pietyCost = _pietyCost;
        this.storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Decided to worship ";
    }
}
