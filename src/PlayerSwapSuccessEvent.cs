/// <summary>
/// Event recording a successful swap, holding the player who cast it and the target enemy.
/// </summary>
public class PlayerSwapSuccessEvent : GameEvent
{
    public EnemyBase target;

    public PlayerObject player;

    public PlayerSwapSuccessEvent(PlayerObject _player, EnemyBase _target)
    {
        player = _player;

        target = _target;
    }
}
