/// <summary>
/// Carries an AttackInfoObject together with the EnemyBase it concerns, with storeEvent set false.
/// </summary>
public class UIProcessAttackInfoEvent : GameEvent 
{
	public AttackInfoObject attackInfo;
	public EnemyBase enemy;

	public UIProcessAttackInfoEvent (AttackInfoObject _attackInfo,EnemyBase _enemy) 
	{
		attackInfo = _attackInfo;
		enemy = _enemy;
		storeEvent = false;
	}


}
