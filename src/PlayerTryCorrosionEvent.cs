/// <summary>
/// Event raised when an enemy may corrode the player; it carries both participants and optional
/// attack details.
/// </summary>
public class PlayerTryCorrosionEvent : GameEvent 
{
    public PlayerObject player;

    public EnemyBase enemy;

    public AttackInfoObject attackInfo;

    /// <summary>
    /// The two-argument form leaves attackInfo null, so handlers must allow for a missing attack.
    /// </summary>
    public PlayerTryCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;

        enemy = _enemy;

        attackInfo = null;
    }

    public PlayerTryCorrosionEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        player = _player;

        enemy = _enemy;

        attackInfo = _attackInfo;
    }

    public override string ToString()
    {
        return( base.ToString() + " Player corroded. ");
    }
}
