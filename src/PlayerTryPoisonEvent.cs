/// <summary>
/// Event for a possible poisoning of the player; enemy defaults to null, so the source enemy may be
/// absent.
/// </summary>
public class PlayerTryPoisonEvent : GameEvent 
{
    public PlayerObject player;

    public EnemyBase enemy;

    public PlayerTryPoisonEvent(PlayerObject _player, EnemyBase _enemy = null)
    {
        player = _player;

        enemy = _enemy;
    }

    public override string ToString()
    {
        return(base.ToString() + " Player at risk of poison. ");
    }
}
