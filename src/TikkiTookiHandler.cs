/*
 * Turns game events into piety changes, codex entries and boon effects for the Tikki Tooki god.
 * Each ProcessGameEvent overload logs a piety effect and may queue more events through
 * EventManager. Two sets on the god object are shared state. enemyPoisoned lets each enemy give
 * poison piety once. enemyDealtDamage records enemies that have already hit the player in melee.
 * Both sets are cleared for an enemy when it dies or is quietly removed. Boon overloads check a
 * cost where they have one, mark the boon used, apply its effect and log its piety cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class TikkiTookiHandler : BaseGodHandler
{
    public TikkiTookiHandler(GodBase _god) : base(_god)
	{
		// Each of the 15 types listed here has a matching ProcessGameEvent overload below.
		typeList.Add(typeof(EnemyQuietRemoveEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(PlayerDodgeEvent));
		typeList.Add(typeof(SummonGlyphCastEvent));
		typeList.Add(typeof(SwapGlyphCastEvent));
		typeList.Add(typeof(EnemyPoisonedEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
		typeList.Add(typeof(DeathProtectionRemoveEvent));
		typeList.Add(typeof(BoonTributeEvent));
		typeList.Add(typeof(BoonQuickSilverEvent));
		typeList.Add(typeof(BoonReflexEvent));
		typeList.Add(typeof(BoonDodgingEvent));
		typeList.Add(typeof(BoonPoisonEvent));
		typeList.Add(typeof(BoonLearningEvent));
        typeList.Add(typeof(OnWorshipEvent));
	}

    /// <summary>
    /// A quietly removed enemy is dropped from both tracking sets without any piety change, so no
    /// stale entry outlives it.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        if (((GodTikkiTooki)god).enemyDealtDamage.Contains(_event.enemy))
        {
            ((GodTikkiTooki)god).enemyDealtDamage.Remove(_event.enemy);
        }
		if (((GodTikkiTooki)god).enemyPoisoned.Contains(_event.enemy))
		{
			((GodTikkiTooki)god).enemyPoisoned.Remove( _event.enemy);
		}
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
		// Piety is given only for an enemy below the player's level that still grants experience.
		// For example, a level 3 enemy killed by a level 5 player counts, while equal levels do
		// not.
		if (_event.enemy.Level < _event.player.Level && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			LogPietyEffect(new TikkiEnemyKillPiety());
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_TikkiTooki_01"));
		}
        // The sets are cleaned up whether or not the kill earned piety.
        if (((GodTikkiTooki)god).enemyDealtDamage.Contains(_event.enemy))
        {
            ((GodTikkiTooki)god).enemyDealtDamage.Remove(_event.enemy);
        }
		if (((GodTikkiTooki)god).enemyPoisoned.Contains(_event.enemy))
		{
			((GodTikkiTooki)god).enemyPoisoned.Remove(_event.enemy);
		}
    }

    public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
    {
		LogPietyEffect(new TikkiDodgePiety());
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_TikkiTooki_02"));
    }

    /// <summary>
    /// Summon and swap glyph casts share the same teleport piety and codex entry.
    /// </summary>
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event)
    {
		LogPietyEffect(new TikkiTeleportPiety());
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_TikkiTooki_03"));
    }
	
	public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
	{
		LogPietyEffect(new TikkiTeleportPiety());
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_TikkiTooki_03"));
	}

	public virtual void ProcessGameEvent(EnemyPoisonedEvent _event)
	{
		// Only the first poisoning of an enemy gives piety. Later poisonings do nothing until
		// death or quiet removal clears the enemy from the set.
		if (((GodTikkiTooki)god).enemyPoisoned.Contains(_event.enemy))
		{
		}
		else
		{
			LogPietyEffect(new TikkiPoisonPiety());
			((GodTikkiTooki)god).enemyPoisoned.Add(_event.enemy);
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_TikkiTooki_04"));
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // Only melee hits that really deal positive damage are counted.
        if (_event.dealsDamage && _event.damage > 0)
        {
			// An enemy's first hit is recorded and forgiven. A repeat hit from the same enemy, or
			// any hit while a TikkiProtectionHandler is registered, logs damage piety and an angry
			// codex entry.
			if (((GodTikkiTooki)god).enemyDealtDamage.Contains(_event.enemy) || EventManager.GetHandlerByType(typeof(TikkiProtectionHandler)) != null)
			{
				LogPietyEffect(new TikkiDamagePiety());
				EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_TikkiTooki_02"));
			}
			else
			{
	            ((GodTikkiTooki)god).enemyDealtDamage.Add(_event.enemy);
			}
        }
    }
	
	public virtual void ProcessGameEvent(DeathProtectionRemoveEvent _event)
	{
		LogPietyEffect(new TikkiProtectionPiety());
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_TikkiTooki_01"));
	}



	public virtual void ProcessGameEvent(BoonTributeEvent _event)
    {
		// With fewer than 15 gold nothing happens, and the boon is not marked used.
		if (GameManager.player.Gold >= 15)
		{
	        _event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 15));
			// Unlike the other boons, this passes a fixed 10 rather than the negated pietyCost.
			LogPietyEffect(new BoonCostPietyEffect(10, 52307, _event.boonName));
		}
    }
	
	public virtual void ProcessGameEvent(BoonQuickSilverEvent _event)
    {
		// Without a mana potion nothing happens, and the boon stays unused.
		if (GameManager.player.Inventory.HasItemType(typeof(ManaPotionItem)))
		{
			_event.god.SetBoonUsed(_event);
			InventoryItem potion = GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem));
			// A potion with several charges loses one. With one charge left, the whole item is
			// removed through an event instead.
			if (potion.Charges > 1)
			{
				potion.Charges--;
			}
			else
			{
				EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem))));
			}
			// The dodge potion is spawned on the player's own tile, and the move onto that same
			// tile is queued after it.
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), new DodgePotionItem()));
			EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
	        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost));
		}
    }
	
	public virtual void ProcessGameEvent(BoonReflexEvent _event)
    {
		// Same flow as QuickSilver, but it consumes a health potion and spawns two potions.
		if (GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem)))
		{
			_event.god.SetBoonUsed(_event);
			InventoryItem potion = GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem));
			if (potion.Charges > 1)
			{
				potion.Charges--;
			}
			else
			{
				EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem))));
			}
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), new ReflexPotionItem()));
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), new DodgePotionItem()));
			EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
			LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52310, _event.boonName));
		}
    }
	
	public virtual void ProcessGameEvent(BoonDodgingEvent _event)
    {
        // This boon has no precondition: it is always marked used, grants a DodgeEffect of 10 and
        // gives 10 gold.
        _event.god.SetBoonUsed(_event);
		GameManager.player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, 10));
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 10));
        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 47118, _event.boonName));
    }
	
	public virtual void ProcessGameEvent(BoonPoisonEvent _event)
    {
		_event.god.SetBoonUsed(_event);
		// Adds a PoisonStackStrikeEffect with value 1 to the player.
		GameManager.player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(GameManager.player.Effects, 1));
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52309, _event.boonName));
    }
	
	public virtual void ProcessGameEvent(BoonLearningEvent _event)
    {
		_event.god.SetBoonUsed(_event);
		GameManager.player.Effects.AddEffect(typeof(LearningEffect));
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 10));
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52308, _event.boonName));
	}
	
	public override void ShowConversionMessage(int _pietyCost)
	{
        // The conversion cost is negated before logging, as with the boon costs.
        LogPietyEffect(new ConversionPietyEffect(-_pietyCost, 52238));
	}

    public virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        PlayerObject player = GameManager.player;
        // The glyph is given zero value and conversion value, then spawned on the player's tile
        // ahead of a move onto that tile.
        FirstStrikeGlyph glyph = new FirstStrikeGlyph();
        glyph.ConversionValue = 0;
        glyph.Value = 0;
        EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(player.GridPosX, player.GridPosY), glyph));
        EventManager.AddEvent(new MoveEvent(player.GridPosX, player.GridPosY));
        LogPietyEffect(new TikkiOnWorshipPiety(0));
    }
}
