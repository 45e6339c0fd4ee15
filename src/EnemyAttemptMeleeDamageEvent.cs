/*
 * Carries one attempted enemy melee hit on the player: the amount, the delay, whether retaliation
 * is allowed and the attack info.
 */
using UnityEngine;

public class EnemyAttemptMeleeDamageEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public int damage;

	public float delay;

	public bool allowRetaliation;

	public AttackInfoObject attackInfo;

	public EnemyAttemptMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay, AttackInfoObject _attackInfo)
	{
		player = _player;
		enemy = _enemy;
		damage = _damage;
		allowRetaliation = _allowRetaliation;
		delay = _delay;
		attackInfo = _attackInfo;
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + " (Damage: " + damage + ", delay: " + delay + ")";
	}
}
