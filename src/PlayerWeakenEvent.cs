/// <summary>
/// Event for a weakening that has happened to the player, with the same fields as
/// PlayerTryWeakenEvent.
/// </summary>
public class PlayerWeakenEvent : GameEvent 
{
    public PlayerObject player;

    public AttackInfoObject attackInfo;

    public EnemyBase enemy;


    /// <summary>
    /// Without attack details, attackInfo and enemy are left null.
    /// </summary>
    public PlayerWeakenEvent(PlayerObject _player)
    {
        player = _player;

        attackInfo = null;

        enemy = null;
    }

    public PlayerWeakenEvent(PlayerObject _player, AttackInfoObject _attackInfo, EnemyBase _enemy)
    {
        player = _player;

        attackInfo = _attackInfo;

        enemy = _enemy;
    }

    public override string ToString()
    {
        return(base.ToString() + " Player weakened. ");
    }
}
