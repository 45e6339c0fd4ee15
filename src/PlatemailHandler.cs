/*
 * Keeps the player's damage-reduction effects in step with player level while platemail is held.
 * bonus counts the levels already granted, and each level is worth two DamageReductionEffect
 * instances. Level events rerun Calculate, and the removal event strips every pair and unregisters
 * the handler.
 */
using UnityEngine;

public class PlatemailHandler : GameEventHandler
{
	public int bonus;
	private PlatemailItem item;
	
	public PlatemailHandler(PlatemailItem _item) : base(99)
	{
		this.item = _item;
		this.typeList.Add (typeof(RemovePlatemailEvent));
		this.typeList.Add (typeof(LevelUpEvent));
		this.typeList.Add (typeof(ChangeLevelNumberEvent));
		this.bonus = 0;
		
	}
	
	/// <summary>
	/// Adds or removes pairs until bonus equals Level, then refreshes the item text. Example: bonus
	/// 2 and Level 5 give three passes, adding six effects and ending at bonus 5. If Level later
	/// drops to 4, one pass removes two effects.
	/// </summary>
	public void Calculate()
	{
		while(this.bonus < GameManager.player.Level)
		{
			GameManager.player.Effects.AddEffect(typeof(DamageReductionEffect));
			GameManager.player.Effects.AddEffect(typeof(DamageReductionEffect));
			this.bonus++;
		}
		
		while(this.bonus > GameManager.player.Level)
		{
			GameManager.player.Effects.RemoveEffect(typeof(DamageReductionEffect));
			GameManager.player.Effects.RemoveEffect(typeof(DamageReductionEffect));
			this.bonus--;
		}
		
		this.item.UpdateDescription();
	}
	
	public void ProcessGameEvent(LevelUpEvent _event)
	{
		this.Calculate();
	}

	public void ProcessGameEvent(ChangeLevelNumberEvent _event)
	{
		this.Calculate();
	}
	
	public void ProcessGameEvent(RemovePlatemailEvent _event)
	{
		while(this.bonus > 0)
		{
			GameManager.player.Effects.RemoveEffect(typeof(DamageReductionEffect));
			GameManager.player.Effects.RemoveEffect(typeof(DamageReductionEffect));
			this.bonus--;
		}
		EventManager.RemoveHandler(this);
	}
}
