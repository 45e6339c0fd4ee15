/// <summary>
/// Unstored game event whose text appends the GO PLAY choice to the base event text.
/// </summary>
public class GoPlayEvent : GameEvent
{
    public GoPlayEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        string ret = base.ToString();
        ret += "You chose to GO PLAY";
        return ret;
    }
}
