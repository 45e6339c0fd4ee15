using UnityEngine;

/// <summary>
/// Handler for Mystera Annur: spending mana raises piety, and her boons add maximum mana, refill
/// mana and grant mystic balance.
/// </summary>
public class MysteraAnnurHandler : BaseGodHandler
{
	public MysteraAnnurHandler(GodBase _god) : base(_god)
	{
		typeList.Add(typeof(SpendManaSuccessEvent));
		typeList.Add(typeof(BoonMagicEvent));
		typeList.Add(typeof(BoonRefreshmentEvent));
		typeList.Add(typeof(BoonManaLeakEvent));
	}

	/// <summary>
	/// One piety for each point of mana spent, e.g. a 6 mana fireball gives 6.
	/// </summary>
	public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
		if (_event.manaCost > 0)
		{
			LogPietyEffect(new MysteraSpendManaPiety(_event.manaCost));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_MysteraAnnur_02"));
		}
	}

	// +1 maximum magic points
	public virtual void ProcessGameEvent(BoonMagicEvent _event)
	{
		GameManager.player.ManaMax += 1;
		GameManager.player.Mana += 1;
	}

	// Magic Refreshment
	public virtual void ProcessGameEvent(BoonRefreshmentEvent _event)
	{
		GameManager.player.Mana = GameManager.player.ManaMax;
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
	}

	// Passive mana: glyph costs are pulled toward 5 (PlayerObject.CalcManaCost)
	public virtual void ProcessGameEvent(BoonManaLeakEvent _event)
	{
		if (!GameManager.player.Effects.CheckEffect(typeof(MysticBalanceEffect)))
		{
			GameManager.player.Effects.AddEffect(typeof(MysticBalanceEffect));
		}
	}
}
