/// <summary>
/// Event with no payload that signals the player has won.
/// </summary>
public class PlayerVictoryEvent : GameEvent 
{
    public PlayerVictoryEvent()
        : base()
    {

    }
}
