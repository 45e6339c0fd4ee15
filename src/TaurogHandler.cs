/*
 * Turns game events into piety changes for the god Taurog and applies the effects of Taurog's
 * boons. The constructor puts each event type it handles into typeList, and each listed type has a
 * matching ProcessGameEvent overload. It also registers a TaurogPunishmentHandler built for the
 * same god. Kills that grant experience and converting glyph items earn favour. Casting any listed
 * glyph costs glyphPenalty. Most handlers report through LogPietyEffect and queue a
 * CodexAddGodLikeEntryEvent with a text key. The boon handlers change player stats, spawn gear and
 * charge the boon's piety cost.
 */
using UnityEngine;

public class TaurogHandler : BaseGodHandler
{
	/// <summary>
	/// Passed to TaurogUseGlyphPiety by every glyph-cast handler, so each cast logs a value of -2.
	/// </summary>
	int glyphPenalty = -2;

	public TaurogHandler( GodBase _god ) : base( _god )
	{
		typeList.Add( typeof ( PlayerConvertItemEvent ) );
		typeList.Add( typeof ( EnemyDeathEvent ) );
		typeList.Add( typeof ( HealGlyphCastEvent ) );
		typeList.Add( typeof ( FirstStrikeGlyphCastEvent ) );
		typeList.Add( typeof ( MightGlyphCastEvent ) );
		typeList.Add( typeof ( DeathProtectionGlyphCastEvent ) );
		typeList.Add( typeof ( FireballGlyphCastEvent ) );
		typeList.Add( typeof ( PoisonGlyphCastEvent ) );
		typeList.Add( typeof ( PetrifyGlyphCastEvent ) );
		typeList.Add( typeof ( WallBlastGlyphCastEvent ) );
		typeList.Add( typeof ( KnockBackGlyphCastEvent ) );
		typeList.Add( typeof ( RevealGlyphCastEvent ) );
		typeList.Add( typeof ( SummonGlyphCastEvent ) );
		typeList.Add( typeof ( SwapGlyphCastEvent ) );
		typeList.Add( typeof ( BloodPowerGlyphCastEvent ) );
		typeList.Add( typeof ( BoonTaurogBladeEvent ) );
		typeList.Add( typeof ( BoonTaurogShieldEvent ) );
		typeList.Add( typeof ( BoonTaurogHelmetEvent ) );
		typeList.Add( typeof ( BoonTaurogBootsEvent ) );
		typeList.Add( typeof ( BoonTaurogArmourEvent ) );
		typeList.Add( typeof ( BoonFuryEvent ) );
		typeList.Add( typeof ( OnWorshipEvent ) );
		// Its PreAdditionHook drops any TaurogPunishmentHandler already present, so building this
		// handler more than once leaves a single punishment handler registered.
		EventManager.AddHandler( new TaurogPunishmentHandler( _god ) );
	}

	public virtual void ProcessGameEvent( PlayerConvertItemEvent _event )
	{
		// Only glyph items earn favour here. Converting Taurog gear is handled separately by
		// TaurogPunishmentHandler.
		if ( _event.item is GlyphItem )
		{
			LogPietyEffect( new TaurogConvertGlyphPiety() );
			EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_03" ) );
		}
	}

	public virtual void ProcessGameEvent( EnemyDeathEvent _event )
	{
		// Enemies marked with NoExperienceEffect give nothing. Among the rest, magic-damage
		// enemies give TaurogKillMagicPiety (base 8) and all others give TaurogKillNormalPiety
		// (base 4).
		if ( !_event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) )
		{
			if ( _event.enemy.Effects.CheckEffect( typeof( MagicDamageEffect ) ) )
			{
				LogPietyEffect( new TaurogKillMagicPiety() );
				EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_02" ) );
			}
			else
			{
				LogPietyEffect( new TaurogKillNormalPiety() );
				EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodHappy_Taurog_01" ) );
			}
		}
	}

	/// <summary>
	/// Every glyph-cast overload below is identical: the same penalty and the same angry codex
	/// entry, whichever glyph was cast.
	/// </summary>
	public virtual void ProcessGameEvent( HealGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( FirstStrikeGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( MightGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( DeathProtectionGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( FireballGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( PoisonGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( PetrifyGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( WallBlastGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( KnockBackGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( RevealGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( SummonGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( SwapGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( BloodPowerGlyphCastEvent _event )
	{
		LogPietyEffect( new TaurogUseGlyphPiety( glyphPenalty ) );
		EventManager.AddEvent( new CodexAddGodLikeEntryEvent( "GodAngry_Taurog_01" ) );
	}

	public virtual void ProcessGameEvent( BoonTaurogBladeEvent _event )
	{
		// The five gear boons share one sequence: mark the boon used, lower max mana by one, add 5
		// bonus damage percent, spawn the gear on the player's cell, queue a move to that cell,
		// then log the cost.
		_event.god.SetBoonUsed( _event );
		PlayerObject player = GameManager.player;
		player.ManaMax--;
		// Max mana is floored at 1. For example, a ManaMax of 1 drops to 0 and is reset to 1, so
		// the boon still grants its damage and item.
		if ( player.ManaMax < 1 )
		{
			player.ManaMax = 1;
		}
		// The clamp runs after the max is lowered. For example, Mana 5 with the new ManaMax 4
		// becomes 4.
		if ( player.Mana > player.ManaMax )
		{
			player.Mana = player.ManaMax;
		}
		player.BonusDamagePercentage += 5;
		// The item spawns on the player's own grid position, and the MoveEvent to those same
		// coordinates is queued right after it.
		EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogBladeItem() ) );
		EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
		// The piety cost is negated so that it is logged as a loss, together with a sprite number
		// and the boon's name.
		LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost, 52316, _event.boonName ) );
	}

	public virtual void ProcessGameEvent( BoonTaurogShieldEvent _event )
	{
		_event.god.SetBoonUsed( _event );
		PlayerObject player = GameManager.player;
		player.ManaMax--;
		if ( player.ManaMax < 1 )
		{
			player.ManaMax = 1;
		}
		if ( player.Mana > player.ManaMax )
		{
			player.Mana = player.ManaMax;
		}
		player.BonusDamagePercentage += 5;
		EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogShieldItem() ) );
		EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
		LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost, 52314, _event.boonName ) );
	}

	public virtual void ProcessGameEvent( BoonTaurogHelmetEvent _event )
	{
		_event.god.SetBoonUsed( _event );
		PlayerObject player = GameManager.player;
		player.ManaMax--;
		if ( player.ManaMax < 1 )
		{
			player.ManaMax = 1;
		}
		if ( player.Mana > player.ManaMax )
		{
			player.Mana = player.ManaMax;
		}
		player.BonusDamagePercentage += 5;
		EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogHelmetItem() ) );
		EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
		LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost, 52313, _event.boonName ) );
	}

	public virtual void ProcessGameEvent( BoonTaurogBootsEvent _event )
	{
		_event.god.SetBoonUsed( _event );
		PlayerObject player = GameManager.player;
		player.ManaMax--;
		if ( player.ManaMax < 1 )
		{
			player.ManaMax = 1;
		}
		if ( player.Mana > player.ManaMax )
		{
			player.Mana = player.ManaMax;
		}
		player.BonusDamagePercentage += 5;
		EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogBootsItem() ) );
		EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
		// Unlike the other four gear boons, this passes only the negated cost.
		LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost ) );
	}

	public virtual void ProcessGameEvent( BoonTaurogArmourEvent _event )
	{
		_event.god.SetBoonUsed( _event );
		PlayerObject player = GameManager.player;
		player.ManaMax--;
		if ( player.ManaMax < 1 )
		{
			player.ManaMax = 1;
		}
		if ( player.Mana > player.ManaMax )
		{
			player.Mana = player.ManaMax;
		}
		player.BonusDamagePercentage += 5;
		EventManager.AddEvent( new ItemSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( player.GridPosX, player.GridPosY ), new TaurogArmourItem() ) );
		EventManager.AddEvent( new MoveEvent( player.GridPosX, player.GridPosY ) );
		LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost, 52315, _event.boonName ) );
	}

	public virtual void ProcessGameEvent( BoonFuryEvent _event )
	{
		PlayerObject player = GameManager.player;
		// Fury only acts while no PlayerDeathProtectionHandler is registered, so a second
		// protection handler is never stacked.
		GameEventHandler protectionHandler = EventManager.GetHandlerByType( typeof ( PlayerDeathProtectionHandler ) );
		if ( protectionHandler == null )
		{
			// Boots are not checked. If any of the four pieces is missing, the boon is neither
			// marked used nor charged.
			if ( player.Inventory.HasItemType( typeof ( TaurogBladeItem ) ) && player.Inventory.HasItemType( typeof ( TaurogArmourItem ) ) && player.Inventory.HasItemType( typeof ( TaurogShieldItem ) ) && player.Inventory.HasItemType( typeof ( TaurogHelmetItem ) ) )
			{
				_event.god.SetBoonUsed( _event );
				EventManager.AddHandler( new PlayerDeathProtectionHandler() );
				LogPietyEffect( new BoonCostPietyEffect( -_event.pietyCost, 47116, _event.boonName ) );
			}
		}
	}

	public override void ShowConversionMessage( int _pietyCost )
	{
		// Reports the conversion cost as a negative piety effect.
		LogPietyEffect( new ConversionPietyEffect( -_pietyCost, 52237 ) );
	}

	public virtual void ProcessGameEvent( OnWorshipEvent _event )
	{
		int pietyNum = 0;
		// Only the count of processed EnemyXPDeathEvents matters, at 2 piety each. For example,
		// three such kills give 6, and no kills give 0.
		foreach ( EnemyXPDeathEvent myEvent in EventManager.GetProcessessedEventsByType( typeof ( EnemyXPDeathEvent ) ) )
		{
			pietyNum += 2;
		}
		LogPietyEffect( new TaurogOnWorshipPiety( pietyNum ) );
	}
}
