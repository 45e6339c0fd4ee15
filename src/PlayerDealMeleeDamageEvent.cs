/// <summary>
/// Carries a player melee hit on an enemy: damage, whether retaliation is allowed, a delay and the
/// attack info. ToString appends the damage and delay.
/// </summary>
public class PlayerDealMeleeDamageEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public int damage;

	public float delay;

	public bool allowRetaliation;

	public AttackInfoObject attackInfo;

	public PlayerDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay, AttackInfoObject _attackInfo)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.damage = _damage;
		this.allowRetaliation = _allowRetaliation;
		this.delay = _delay;
		this.attackInfo = _attackInfo;
	}

	public override string ToString()
	{
		return base.ToString() + " (Damage: " + this.damage + ", delay: " + this.delay + ")";
	}
}
