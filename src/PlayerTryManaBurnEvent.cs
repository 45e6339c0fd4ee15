/// <summary>
/// Event signalling that an enemy may mana-burn the player; it holds only the two participants and
/// a log text.
/// </summary>
public class PlayerTryManaBurnEvent : GameEvent 
{
    public PlayerObject player;

    public EnemyBase enemy;

    public PlayerTryManaBurnEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;

        enemy = _enemy;
    }

    public override string ToString()
    {
        return( base.ToString() + " Player at risk of mana burn. ");
    }
}
