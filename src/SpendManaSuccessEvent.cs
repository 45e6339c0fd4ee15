/// <summary>
/// Event raised after mana is paid, naming the player and the amount.
/// </summary>
public class SpendManaSuccessEvent : GameEvent
{
    public PlayerObject player;
    public int manaCost;

    public SpendManaSuccessEvent(PlayerObject _player, int _manaCost)
    {
        player = _player;
        manaCost = _manaCost;
    }
}
