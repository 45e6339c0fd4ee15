/// <summary>
/// Empty marker event that makes NagaCauldronHandler recount the cauldron bonus.
/// </summary>
public class NagaCauldronUpdateEvent : GameEvent
{
    public NagaCauldronUpdateEvent()
    {

    }
}
