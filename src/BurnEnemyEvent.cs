/// <summary>
/// Event carrying the player and the enemy for a new burn stack, with storeEvent set false.
/// </summary>
public class BurnEnemyEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public BurnEnemyEvent(PlayerObject _player, EnemyBase _enemy) 
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
