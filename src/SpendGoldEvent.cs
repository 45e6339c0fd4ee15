/// <summary>
/// Game event naming which player spends gold and how much.
/// </summary>
public class SpendGoldEvent : GameEvent
{
    public PlayerObject player;
    public int amount;

    public SpendGoldEvent(PlayerObject _player, int _amount)
    {
        player = _player;
        amount = _amount;
    }
}
