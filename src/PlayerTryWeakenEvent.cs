/// <summary>
/// Event for a possible weakening of the player, with optional attack details and source enemy.
/// </summary>
public class PlayerTryWeakenEvent : GameEvent 
{
    public PlayerObject player;

    public AttackInfoObject attackInfo;

    public EnemyBase enemy;

    /// <summary>
    /// The single-argument form sets both attackInfo and enemy to null, so handlers must check
    /// them.
    /// </summary>
    public PlayerTryWeakenEvent(PlayerObject _player)
    {
        player = _player;

        attackInfo = null;

        enemy = null;
    }

    public PlayerTryWeakenEvent(PlayerObject _player, AttackInfoObject _attackInfo, EnemyBase _enemy)
    {
        player = _player;

        attackInfo = _attackInfo;

        enemy = _enemy;
    }

    public override string ToString()
    {
        return( base.ToString() + " Player possibly weakened. ");
    }
}
