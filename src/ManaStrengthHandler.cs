/// <summary>
/// Turns current mana into a damage bonus that lasts until the player's next melee damage or
/// knockback. The bonus is worked out when the handler is added. Of an old and a new handler, only
/// the stronger is kept. Removal takes back both the effect and the BaseDamage change.
/// </summary>
public class ManaStrengthHandler : GameEventHandler {

	public int bonus;
	/// <summary>
	/// Read from the player when the handler is constructed; the two-argument constructor
	/// overwrites it.
	/// </summary>
	public int baseBonus = GameManager.player.Level;
	private bool drainMana = true;

	public ManaStrengthHandler() : base()
    {
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
    }
	public ManaStrengthHandler(int _baseBonus, bool _drainMana) : base()
	{
		baseBonus = _baseBonus;
		drainMana = _drainMana;

		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
	}

	public override void PreAdditionHook ()
	{
		// For example, baseBonus 5 with 12 mana and draining on gives 17.
		bonus = baseBonus;

		if(drainMana)
		{
			bonus += PlayerObject.GetPlayer().Mana;
		}
			
		var oldHandler = EventManager.GetHandlerByType(typeof(ManaStrengthHandler));

		// A weaker new handler removes itself. An equal or stronger one replaces the old handler,
		// whose own bonus is taken back first.
		if(oldHandler != null && bonus < (oldHandler as ManaStrengthHandler).bonus)
		{
			EventManager.RemoveHandler(this);
		}
		else
		{
			if(oldHandler != null)
			{
				(oldHandler as ManaStrengthHandler).RemoveHandler();
			}
			
			PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(ManaStrengthEffect), new ManaStrengthEffect(PlayerObject.GetPlayer().Effects, bonus));
			if(drainMana)
			{
				PlayerObject.GetPlayer().Mana = 0;
			}
			PlayerObject.GetPlayer().BaseDamage += bonus;
		}

		base.PreAdditionHook ();
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) 
	{            
        RemoveHandler();
    }

	public void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
        RemoveHandler();
    }

    protected void RemoveHandler()
    {
		EventManager.RemoveHandler(this);
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ManaStrengthEffect));
		PlayerObject.GetPlayer().BaseDamage -= bonus;
    }
}
