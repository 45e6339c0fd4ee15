/// <summary>
/// Punishes converting any Taurog gear piece (blade, armour, shield, helmet or boots) unless the
/// player has PaladinHolyWorkEffect. For a GodTaurog it sets punishPercent to 10 and queues a
/// GodAngerEvent. Any other god gets TryInvokePunishment. PreAdditionHook removes a previously
/// registered instance of this handler.
/// </summary>
public class TaurogPunishmentHandler : GameEventHandler
{
	private GodBase god;

	public TaurogPunishmentHandler( GodBase _god )
	{
		god = _god;
		typeList.Add( typeof ( PlayerConvertItemEvent ) );
	}

	public override void PreAdditionHook()
	{
		if ( EventManager.GetHandlerByType( typeof ( TaurogPunishmentHandler ) ) != null )
		{
			EventManager.RemoveHandler( EventManager.GetHandlerByType( typeof ( TaurogPunishmentHandler ) ) );
		}
	}

	public virtual void ProcessGameEvent( PlayerConvertItemEvent _event )
	{
		if ( _event.player.Effects.CheckEffect( typeof ( PaladinHolyWorkEffect ) ) )
		{
			return;
		}

		if ( _event.item is TaurogBladeItem ||
		     _event.item is TaurogArmourItem ||
		     _event.item is TaurogShieldItem ||
		     _event.item is TaurogHelmetItem ||
		     _event.item is TaurogBootsItem )
		{
			if ( god.GetType() == typeof ( GodTaurog ) )
			{
				(( GodTaurog ) god).punishPercent = 10;
				EventManager.AddEvent( new GodAngerEvent( _event.player, god ) );
			}
			else
			{
				god.TryInvokePunishment();
			}
		}
	}
}
