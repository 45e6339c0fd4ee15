using System;

public class BaseGodHandler : GameEventHandler
{
	protected GodBase god;
	
	public BaseGodHandler(GodBase _god)
		: base(99)
	{
		god = _god;
		typeList.Add(typeof(ConvertGodMessageEvent));
	}
	
	public Type GodType
	{
		get{return god.GetType();}
	}
	
	public virtual void ShowConversionMessage(int _pietyCost)
	{
		
	}
	
	public virtual void ProcessGameEvent(ConvertGodMessageEvent _event)
	{
		ShowConversionMessage(_event.pietyCost);
	}
	
	/// <summary>
	/// Always raises the piety change; only the log message is suppressed for negative non-boon
	/// effects under god protection.
	/// </summary>
	protected virtual void LogPietyEffect(PietyEffectBase _effect)
	{
		// If player is affected by GodProtectionEffect and this piety effect is
		// negative and not a boon cost then no piety log message is shown
		if(_effect.PietyNum < 0 
			&& (GameManager.player.Effects.CheckEffect(typeof(GodProtectionEffect))
			&& !_effect.IsBoonCost))
		{
		}
		else
		{	
			god.AddPietyMessage(_effect);
		}
		
		if(_effect.IsBoonCost)
		{
			// Boon costs pass true so the piety event can tell a paid cost from an ordinary piety
			// change.
			EventManager.AddEvent( new PlayerPietyEvent(GameManager.player, _effect.PietyNum, true) );
		}
		else
		{
			EventManager.AddEvent( new PlayerPietyEvent(GameManager.player, _effect.PietyNum) );
		}
	}
}
