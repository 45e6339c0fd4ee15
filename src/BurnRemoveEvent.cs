/// <summary>
/// Game event carrying a player and an enemy for burn removal, with storeEvent cleared.
/// </summary>
public class BurnRemoveEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public BurnRemoveEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;

        storeEvent = false;
    }
}
