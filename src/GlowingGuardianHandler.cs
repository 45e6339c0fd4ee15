/*
 * Turns the player's actions into piety changes and codex entries for the Glowing Guardian god,
 * and carries out that god's six boons. The constructor lists each event type it subscribes to;
 * most ProcessGameEvent overloads log a piety effect through LogPietyEffect and queue a
 * CodexAddGodLikeEntryEvent. Boon overloads mark the boon used, apply its effects and log the
 * boon's cost as a negative piety change. State carried between calls: the manaburned flag, the
 * levelNumber counter behind the level-up reward, and the god's enemyPoisoned collection, which
 * keeps one enemy's repeated poisoning from scoring twice.
 */
using System;
using System.Collections.Generic;

public class GlowingGuardianHandler : BaseGodHandler
{
    /// <summary>
    /// True while the player counts as mana-burned; only a burn that starts while this is false
    /// earns piety.
    /// </summary>
    private bool manaburned;
    /// <summary>
    /// Count of LevelUpEvents this handler has seen, starting at 0; it scales the level-up reward.
    /// </summary>
    private int levelNumber;

    public GlowingGuardianHandler(GodBase _god) : base (_god)
    {
        // A handler created during an existing burn starts as burned, so that burn earns nothing
        // until a cure clears the flag.
        if (GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
        {
            manaburned = true;
        }

        // Each type listed here has a matching ProcessGameEvent overload below.
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerManaBurnedEvent));
        typeList.Add(typeof(PlayerManaBurnCureEvent));
        typeList.Add(typeof(EnemyPoisonedEvent));
        typeList.Add(typeof(GoldPickupEvent));
        typeList.Add(typeof(BloodPowerGlyphCastEvent));
        typeList.Add(typeof(PlayerLifeStealEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        typeList.Add(typeof(BoonHumilityEvent));
        typeList.Add(typeof(BoonAbsolutionEvent));
        typeList.Add(typeof(BoonSanctifyEvent));
        typeList.Add(typeof(BoonCleansingEvent));
        typeList.Add(typeof(BoonProtectionEvent));
        typeList.Add(typeof(BoonEnlightenEvent));
        typeList.Add(typeof(OnWorshipEvent));
    }

    //Quietly removes enemies from being poisoned
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        // Forgets the enemy in the god's enemyPoisoned collection so a removed enemy no longer
        // blocks or matches poisoning checks.
        if (((GodGlowingGuardian)god).enemyPoisoned.Contains(_event.enemy))
        {
            ((GodGlowingGuardian)god).enemyPoisoned.Remove(_event.enemy);
        }
    }

    //Handles events when an enemy dies
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        //If an undead has died
        if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // Enemies with NoExperienceEffect are excluded from both kill rewards.
            LogPietyEffect(new GGKillUndeadPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_01"));
        }

        //If they died while burning
        if (_event.enemy.Effects.CheckEffect(typeof(BurningEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // Checked independently of the undead case, so a burning undead kill logs both piety
            // effects and both codex entries.
            LogPietyEffect(new GGKillBurnPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_09"));
        }

        // Dead enemies leave enemyPoisoned the same way quietly removed ones do.
        if (((GodGlowingGuardian)god).enemyPoisoned.Contains(_event.enemy))
        {
            ((GodGlowingGuardian)god).enemyPoisoned.Remove(_event.enemy);
        }
    }

    //Handles what happens when the player converts an item
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // The three rewards are exclusive through early returns: a BloodPowerGlyph or PoisonGlyph
        // first, then other potions, then everything else.
        if (_event.item.GetType() == typeof(BloodPowerGlyph) || _event.item.GetType() == typeof(PoisonGlyph))
        {
            LogPietyEffect(new GGConvertGlyphPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_04"));

            return;
        }

        //If the player has converted other small items
        if ((_event.item.ItemType & InventoryItemType.Potion) > 0
            &&
            (_event.item.GetType() != typeof(HealthPotionItem) && _event.item.GetType() != typeof(ManaPotionItem)))
        {
            // ItemType is tested as a bit flag, so any item with the Potion bit counts here except
            // health and mana potions, which fall through to the general reward.
            LogPietyEffect(new GGConvertSmallPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_05_1"));

            return;
        }

        LogPietyEffect(new GGConvertGeneralPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_05"));
    }

    //If the player levels up, with a scaling reward as they get stronger
    public virtual void ProcessGameEvent (LevelUpEvent _event)
    {
        // levelNumber is read before the increment. Without a registered
        // GlowingGuardianPietyHandler the reward is 3 + 3 * levelNumber (3, 6, 9, …); with one it
        // is 2 * levelNumber (0, 2, 4, …).
        if(EventManager.GetHandlerByType(typeof(GlowingGuardianPietyHandler)) == null)
        {
            LogPietyEffect(new GGLevelUpPiety(3 + (levelNumber * 3)));
        }else
        {
            LogPietyEffect(new GGLevelUpPiety(0 + (levelNumber * 2)));
        }

        levelNumber++;

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_06"));
    }

    //Handles poison events
    public virtual void ProcessGameEvent (PlayerPoisonedEvent _event)
    {
        // A repeat poisoning by an enemy already in enemyPoisoned is ignored. A null enemy is
        // never stored and so always scores.
        if (((GodGlowingGuardian)god).enemyPoisoned.Contains(_event.enemy) && _event.enemy != null)
        {
            return;
        }

        LogPietyEffect(new GGSufferPoisonPiety());

        // Only non-null sources are recorded, so each enemy rewards once until its death or quiet
        // removal takes it out of the collection.
        if (_event.enemy != null)
            ((GodGlowingGuardian)god).enemyPoisoned.Add(_event.enemy);

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_07"));
    }

    //If the player hasn't been burned yet
    public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        // Rewards only the change into mana burn; further burns while the flag is set log nothing.
        if(!manaburned)
        {
            LogPietyEffect(new GGSufferBurnPiety());

            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_08"));
        }

        manaburned = true;
    }

    //Cures the burn
    public virtual void ProcessGameEvent (PlayerManaBurnCureEvent _event)
    {
        // Makes the next mana burn rewardable again. The Cleansing boon reaches this by queuing
        // the cure event.
        manaburned = false;
    }

    //Player poisoned an enemy
    public virtual void ProcessGameEvent (EnemyPoisonedEvent _event)
    {
        // From here the codex entries are GodAngry ones, and each is logged on every occurrence,
        // with no once-only tracking.
        LogPietyEffect(new GGUsePoisonPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_02"));
    }

    public virtual void ProcessGameEvent (GoldPickupEvent _event)
    {
    }

    public virtual void ProcessGameEvent (BloodPowerGlyphCastEvent _event)
    {
        LogPietyEffect(new GGUseBloodPowerPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_03"));
    }

    public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
    {
        LogPietyEffect(new GGLifeStealPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_04"));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // Every health or mana potion quaffed is penalised, separately from converting potions.
        LogPietyEffect(new GGDrinkHealthPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_05"));
    }

    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        LogPietyEffect(new GGDrinkManaPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_06"));
    }

    public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        LogPietyEffect(new GGDrinkBloodPiety());

        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_07"));
    }

    //Activates the Humility Boon
    public virtual void ProcessGameEvent (BoonHumilityEvent _event)
    {
        // Requires player level above 1, so level 1 never drops to 0. When this fails the boon is
        // not marked used and no piety is charged.
        if (GameManager.player.Level > 1)
        {
            // The level drop is queued as an event, while HumilityBoonEffect is added to the
            // player at once.
            _event.god.SetBoonUsed(_event);

            //Reduce level
            EventManager.AddEvent(new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level - 1));

            //Add effect to enable player to level up
            GameManager.player.Effects.AddEffect(typeof(HumilityBoonEffect));

            LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52277, _event.boonName));
        }
    }

    //Absolution boon activation
    public virtual void ProcessGameEvent(BoonAbsolutionEvent _event)
    {
        // Marked used and charged even when no enemy qualifies.
        _event.god.SetBoonUsed(_event);
        
        //Get the enemy to remove
        EnemyBase enemy = null;
        // Scans every cell of the current grid for an eligible enemy. It must not be a boss, its
        // level must be at most the player's, and it must have no undead, pacifist or
        // no-experience effect.
        GridLevel gridLevel = GameManager.gridManager.CurrentGrid;

        //Find the lowest level enemy
        for (int i=0; i < gridLevel.xBlocks; ++i)
        {
            for (int j=0; j < gridLevel.yBlocks; ++j)
            {
                EnemyBase tmpEnemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);

                if (tmpEnemy != null && tmpEnemy.Level <= GameManager.player.Level 
                    && !tmpEnemy.IsBoss 
                    && !tmpEnemy.Effects.CheckEffect(typeof(UndeadEffect)) 
                    && !tmpEnemy.Effects.CheckEffect(typeof(PacifistEffect))
                    && !tmpEnemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
                {
                    // The first match seeds the choice, and a later match replaces it only with a
                    // strictly lower level. For example, levels 3, 2, 2 in scan order (x outer, y
                    // inner) pick the first level-2 enemy.
                    if(enemy == null)
                    {
                        enemy = tmpEnemy;
                    }

                    if(enemy.Level > tmpEnemy.Level)
                    {
                        enemy = tmpEnemy;
                    }
                }
            }
        }

        if(enemy != null)
        {
            // Health is zeroed before Kill, then the enemy is taken off the grid at its own
            // position; the player also gains 4 max health and a prayer bead.
            enemy.Health = 0;
            enemy.Kill();
            GameManager.gridManager.CurrentGrid.RemoveEnemy(enemy.GridPosX, enemy.GridPosY);
            GameManager.player.HealthMax += 4;

            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));
        }

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52278, _event.boonName));
    }

    //Sanctify boon activation
    public virtual void ProcessGameEvent (BoonSanctifyEvent _event)
    {
        // Cannot stack: if BlessStrikeEffect is already present, nothing happens and no piety is
        // spent. Otherwise the effect costs 75 points of BonusDamagePercentage.
        if(!GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
        {
            _event.god.SetBoonUsed(_event);

            GameManager.player.Effects.AddEffect(typeof(BlessStrikeEffect));

            //Reduces bonus damage
            GameManager.player.BonusDamagePercentage -= 75;

            // Uses the shorter BoonCostPietyEffect constructor, without the extra number and boon
            // name the other boons pass.
            LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost));
        }
    }

    public virtual void ProcessGameEvent(BoonCleansingEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        //Remove corrosive effect
        GameManager.player.Effects.RemoveEffect(typeof(CorrodedEffect));

        //Remove simple weaken effect
        if(GameManager.player.Effects.CheckEffect(typeof(WeakenedEffect)))
        {
            // Removes one WeakenedEffect instance, passing a newly built WeakenedEffect to
            // RemoveEffectInstance, and only when CheckEffect finds one.
            GameManager.player.Effects.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(GameManager.player.Effects, 1));
        }

        //Remove Poison effect
        if (GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            // Poison is cured by queuing an event with the God cure type instead of removing the
            // effect directly.
            EventManager.AddEvent(new PlayerPoisonCureEvent(GameManager.player, CureTypeEnum.God));
        }

        //Cure manaburn
        EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));

        // The mana burn cure above is queued unconditionally and resets this handler's manaburned
        // flag when processed. The blessing is added only if missing and, unlike Sanctify, costs
        // no bonus damage.
        if (!GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
        {
            GameManager.player.Effects.AddEffect(typeof(BlessStrikeEffect));
        }

        //Add some prayer beads
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52279, _event.boonName));
    }

    //Boon for restoring health
    public virtual void ProcessGameEvent(BoonProtectionEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        //Restore hp by 35%
        int value = (int)Math.Floor(GameManager.player.HealthMax * 0.35f);
        // Floors 35% of the maximum before adding. For example, HealthMax 23 gives 23 * 0.35 =
        // 8.05, so 8 health; mana follows the same rule.
        GameManager.player.AddHealth(value);

        //Restore mana by 35%
        value = (int)Math.Floor(GameManager.player.ManaMax * 0.35f);
        GameManager.player.AddMana(value);

        //Add some prayer beads
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52280, _event.boonName));
    }

    //Enlighten boon
    //Increase maximum mana
    //Enchant prayer beads
    public virtual void ProcessGameEvent(BoonEnlightenEvent _event)
    {
        _event.god.SetBoonUsed(_event);

        PlayerObject player = GameManager.player;

        // The effect is added first, then each inventory item whose exact type is PrayerBeadItem
        // is enchanted and counted.
        GameManager.player.Effects.AddEffect(typeof(EnlightenBoonEffect));

        //Enchant prayer beads
        int count = 0;
        foreach (InventoryItem item in player.Inventory.GetAllItems())
        {
            if (item.GetType() == typeof(PrayerBeadItem))
            {
                ((PrayerBeadItem)item).Enchant();
                count++;
            }
        }

        // Each enchanted bead gives 10 conversion and 1 experience, so 3 beads give 30 conversion
        // and an ExperienceEvent of 3. With no beads, neither is applied.
        if (count > 0)
        {
            player.AddConversionAmount(count * 10);
            EventManager.AddEvent(new ExperienceEvent(player, null, count));
        }

        // Max mana rises by 5 whether or not any beads were found.
        player.ManaMax += 5;

        //Cure all curses
        int effNumber = 0;
        if (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
        {
            // One PlayerCurseCureEvent is queued per stacked curse, using the EffectCount read
            // now; with no CursedEffect the count stays 0 and nothing is queued.
            effNumber = GameManager.player.Effects.GetEffectInstance(typeof(CursedEffect)).EffectCount;
        }

        while(effNumber > 0)
        {
            effNumber--;

            EventManager.AddEvent(new PlayerCurseCureEvent(GameManager.player));
        }

        LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52281, _event.boonName));
    }

    public override void ShowConversionMessage(int _pietyCost)
    {
        // Conversion is logged as a piety loss equal to the given cost.
        LogPietyEffect(new ConversionPietyEffect(-_pietyCost, 52233));
    }

    public virtual void ProcessGameEvent (OnWorshipEvent _event)
    {
        // Worship piety scales with player level; for example, level 4 gives 20.
        LogPietyEffect(new GGOnWorshipPiety(GameManager.player.Level * 5));
    }
}
