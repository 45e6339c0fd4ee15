/// <summary>
/// One-shot buff. Before it is registered, it gives the player the Might effect and 30 percent
/// bonus damage. On the next melee damage event it strips physical and magic resistance from the
/// struck enemy, animates that if anything was stripped, then unregisters itself and undoes the
/// bonus.
/// </summary>
public class MightHandler : GameEventHandler
{
	public MightHandler()
	{
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
	}

	public override void PreAdditionHook()
	{
		PlayerObject.GetPlayer().Effects.AddEffect(typeof(MightEffect));
		// The bonus is added here and subtracted in RemoveHandler rather than set, so both steps
		// must stay paired.
		PlayerObject.GetPlayer().BonusDamagePercentage += 30;

		base.PreAdditionHook();
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		bool bDoEffect = false;
		if( _event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)) )
		{
			PhysicalResistEffect oResistEffect = (PhysicalResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect));
			_event.enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 3f, 100));
			bDoEffect = true;
		}

		if (_event.enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
		{
			MagicResistEffect oResistEffect = (MagicResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(MagicResistEffect));
			_event.enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 3f, 100));
			bDoEffect = true;

		}

		if( bDoEffect )
		{
			EventManager.AddEvent(new AnimLowerResistEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.3f));	

		}


		// This runs on every melee hit, whether or not anything was stripped, so the buff lasts
		// exactly one hit.
		RemoveHandler();
	}


	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(MightEffect));
		PlayerObject.GetPlayer().BonusDamagePercentage -= 30;
	}
}
