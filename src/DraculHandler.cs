/*
 * Turns game events into Dracul piety changes and carries out Dracul's blood boons. Each event
 * type registered in the constructor is handled by a matching ProcessGameEvent overload. Most
 * overloads log a piety effect and add a codex entry. The god's enemyLifeStolen list is shared
 * state: life steal adds enemies to it, and death or quiet removal takes them out. poolPiety grows
 * with each Blood Tithe and sets the reward for drinking from a blood pool.
 */
using UnityEngine;

public class DraculHandler : BaseGodHandler
{
    /// <summary>
    /// Starts at 0 and goes up by one for each successful Blood Tithe. It is read when the player
    /// drinks from a blood pool.
    /// </summary>
    int poolPiety;

    public DraculHandler(GodBase _god)
        : base(_god)
    {
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        typeList.Add(typeof(PlayerLifeStealEvent));

        typeList.Add(typeof(HealGlyphCastEvent));
        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));

        // Boon Events

        typeList.Add(typeof(BoonBloodCurseEvent));
        typeList.Add(typeof(BoonBloodTitheEvent));
        typeList.Add(typeof(BoonBloodPowerEvent));
        typeList.Add(typeof(BoonBloodHungerEvent));
        typeList.Add(typeof(BoonBloodShieldEvent));
        typeList.Add(typeof(BoonBloodSwellEvent));

        typeList.Add(typeof(OnWorshipEvent));

        poolPiety = 0;
    }

    /// <summary>
    /// Drops an enemy that leaves quietly from enemyLifeStolen, so the list keeps no enemy that is
    /// gone.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        if (((GodDracul)god).enemyLifeStolen.Contains(_event.enemy))
            ((GodDracul)god).enemyLifeStolen.Remove(_event.enemy);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Undead kills cost piety. Other kills gain piety only when the enemy lacks
        // NoExperienceEffect. A non-undead enemy with NoExperienceEffect changes nothing.
        if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
        {
            LogPietyEffect(new DraculKillMinusPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_01"));
        }
        else if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            LogPietyEffect(new DraculKillPlusPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_01"));
        }

        // Runs after either branch, so every dead enemy is taken out of the life-steal list.
        if (((GodDracul)god).enemyLifeStolen.Contains(_event.enemy))
            ((GodDracul)god).enemyLifeStolen.Remove(_event.enemy);
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // Compares exact types, so subclasses of these items do not count.
        if (_event.item.GetType() == typeof(HealGlyph) || _event.item.GetType() == typeof(DeathProtectionGlyph))
        {
            LogPietyEffect(new DraculConvertGlyphPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_02"));
        }
        else if (_event.item.GetType() == typeof(HealthPotionItem))
        {
            LogPietyEffect(new DraculConvertPotionPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_03"));
        }
    }

    public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        // With poolPiety 0, the piety is raised to 1; after three tithes it is 3.
        int pietyHolder = poolPiety;

        if (pietyHolder < 1)
            pietyHolder = 1;

        LogPietyEffect(new DraculDrinkBloodPiety(pietyHolder));

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_04"));
    }

    public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
    {
        // Grants piety only for the first life steal from each enemy that gives experience. The
        // enemy stays in the list until it dies or is quietly removed.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && !((GodDracul)god).enemyLifeStolen.Contains(_event.enemy))
        {
            ((GodDracul)god).enemyLifeStolen.Add(_event.enemy);
            LogPietyEffect(new DraculLifeStealPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_05"));
        }
    }

    public virtual void ProcessGameEvent(HealGlyphCastEvent _event)
    {
        LogPietyEffect(new DraculCastGlyphPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_02"));
    }

    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
    {
        LogPietyEffect(new DraculCastGlyphPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_02"));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        LogPietyEffect(new DraculDrinkPotionPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_03"));
    }

    // Boons

    public virtual void ProcessGameEvent(BoonBloodCurseEvent _event)
    {
        // Works only below level 10. At level 10 or above, the boon is not marked used and nothing
        // changes.
        if (GameManager.player.Level < 10)
        {
            _event.god.SetBoonUsed(_event);

            GameManager.player.Effects.AddEffect(typeof(BloodCurseBoonEffect));
            EventManager.AddEvent(new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level + 1));
            LogPietyEffect(new BoonCostPietyEffect(20, 52250, _event.boonName));
        }
    }

    public virtual void ProcessGameEvent(BoonBloodTitheEvent _event)
    {
        // Needs HealthMax above 5. For example, HealthMax 20 becomes 15, and Health 18 is clamped
        // to 15.
        if (GameManager.player.HealthMax > 5)
        {
            _event.god.SetBoonUsed(_event);

            GameManager.player.HealthMax -= 5;

            if (GameManager.player.Health > GameManager.player.HealthMax)
                GameManager.player.Health = GameManager.player.HealthMax;

            GameManager.player.SetMiniHealthBar();

            // The first tithe adds SanguineEffect. Each later tithe adds another instance built
            // with 0.05f.
            if (!GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
                GameManager.player.Effects.AddEffect(typeof(SanguineEffect));
            else
                GameManager.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(GameManager.player.Effects, 0.05f));

            GameManager.player.BaseDamage += 1;

            poolPiety++;

            LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 47164, _event.boonName));
        }
    }

    public virtual void ProcessGameEvent(BoonBloodPowerEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        GameManager.player.ManaMax += 2;

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost));
    }

    public virtual void ProcessGameEvent(BoonBloodHungerEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        GameManager.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));

        GameManager.player.BaseDamage += 1;

        // Lowers the resistance cap by 20 with a floor of 0, so 50 becomes 30 and 10 becomes 0.
        GameManager.player.MaxResistance -= 20;

        if (GameManager.player.MaxResistance < 0)
            GameManager.player.MaxResistance = 0;

        // The new zero-value resist instances that carry the lowered cap are added only for resist
        // effects the player already has.
        PhysicalResistEffect physResist = new PhysicalResistEffect(GameManager.player.Effects, 0, GameManager.player.MaxResistance);
        MagicResistEffect magResist = new MagicResistEffect(GameManager.player.Effects, 0, GameManager.player.MaxResistance);

        if (GameManager.player.Effects.CheckEffect(typeof(PhysicalResistEffect)))
            GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physResist);

        if (GameManager.player.Effects.CheckEffect(typeof(MagicResistEffect)))
            GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magResist);

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 47154, _event.boonName));
    }

    public virtual void ProcessGameEvent(BoonBloodShieldEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        // Adds 15 physical and 15 magic resistance, each passed the current MaxResistance.
        PhysicalResistEffect physResist = new PhysicalResistEffect(GameManager.player.Effects, 15, GameManager.player.MaxResistance);
        MagicResistEffect magResist = new MagicResistEffect(GameManager.player.Effects, 15, GameManager.player.MaxResistance);

        GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physResist);
        GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magResist);

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52251, _event.boonName));
    }

    public virtual void ProcessGameEvent(BoonBloodSwellEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        // Heals by a full HealthMax and then raises a PlayerCursedEvent.
        GameManager.player.AddHealth(GameManager.player.HealthMax, false);

        EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52252, _event.boonName));
    }

    public override void ShowConversionMessage(int _pietyCost)
    {
        LogPietyEffect(new ConversionPietyEffect(-_pietyCost, 52231));
    }

    public virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        int pietyCount = 0;

        // Gives 2 piety for each processed EnemyXPDeathEvent whose enemy is not undead. Three such
        // deaths with one undead give 4, and no deaths give 0.
        foreach (EnemyXPDeathEvent e in EventManager.GetProcessessedEventsByType(typeof(EnemyXPDeathEvent)))
        {
            if (!e.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
                pietyCount += 2;
        }

        LogPietyEffect(new DraculOnWorshipPiety(pietyCount));
    }
}
