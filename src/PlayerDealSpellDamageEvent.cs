/// <summary>
/// Carries player spell damage against an enemy, with a retaliation flag and attack info but no
/// delay. ToString appends the damage.
/// </summary>
public class PlayerDealSpellDamageEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public int damage;

	public bool allowRetaliation;

	public AttackInfoObject attackInfo;

	public PlayerDealSpellDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, AttackInfoObject _attackInfo)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.damage = _damage;
		this.allowRetaliation = _allowRetaliation;
		this.attackInfo = _attackInfo;
	}

	public override string ToString()
	{
		return base.ToString() + " (Damage: " + this.damage + ")";
	}
}
