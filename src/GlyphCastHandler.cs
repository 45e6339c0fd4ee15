/*
 * Handles the player's spell glyphs through the event queue. For most glyphs a Load event checks
 * whether the glyph may be used now and then does one of three things: it wraps the matching Cast
 * event in a SpendManaEvent, it swaps the active ClickHandler for a glyph-specific click handler
 * so a target can be picked, or it plays an unable-to-use sound. The Cast handlers then apply the
 * effect by queuing further events on EventManager and registering helper handlers. The
 * ProcessSimulatedGameEvent overloads predict outcomes into AttackInfoObject and queue them with
 * AddSimulatedEvent. SimulateNextFireballEvent re-queues itself to chain predicted fireballs until
 * the enemy falls, damage stops, or 100 attacks are reached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GlyphCastHandler : GameEventHandler {

    /// <summary>
    /// Per-level multiplier shared by the real, simulated and chained fireball formulas; with the
    /// default of 4, a level 3 player starts from 12 damage before burning stacks and resistance.
    /// </summary>
    public int fireballDamagePerLevel = 4;

    /// <summary>
    /// Every type in simulatedTypeList has a ProcessSimulatedGameEvent overload below, and every
    /// type in typeList has a ProcessGameEvent overload. Fireball, knock back, petrify and blood
    /// power load events appear in both lists, so they have both kinds of handler.
    /// </summary>
    public GlyphCastHandler() : base(5) {
        simulatedTypeList.Add(typeof(FireballGlyphCastEvent));
        simulatedTypeList.Add(typeof(KnockBackGlyphCastEvent));
        simulatedTypeList.Add(typeof(PetrifyGlyphCastEvent));
        simulatedTypeList.Add(typeof(LoadBloodPowerGlyphEvent));
        simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));

        typeList.Add(typeof(LoadHealGlyphEvent));
        typeList.Add(typeof(HealGlyphCastEvent));
        typeList.Add(typeof(LoadFirstStrikeGlyphEvent));
        typeList.Add(typeof(FirstStrikeGlyphCastEvent));
        typeList.Add(typeof(LoadMightGlyphEvent));
        typeList.Add(typeof(MightGlyphCastEvent));
        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(LoadDeathProtectionGlyphEvent));
        typeList.Add(typeof(ToggleBloodPowerGlyphEvent));
        typeList.Add(typeof(LoadBloodPowerGlyphEvent));
        typeList.Add(typeof(BloodPowerGlyphCastEvent));
        typeList.Add(typeof(LoadFireballGlyphEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(LoadPoisonGlyphEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(LoadSwapGlyphEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(LoadPetrifyGlyphEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(PlayerPetrifyFailEvent));
        typeList.Add(typeof(LoadWallBlastGlyphEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));
        typeList.Add(typeof(LoadKnockBackGlyphEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(PlayerKnockBackFailEvent));
        typeList.Add(typeof(RevealGlyphCastEvent));
        typeList.Add(typeof(LoadSummonGlyphEvent));
        typeList.Add(typeof(SummonGlyphCastEvent));
        typeList.Add(typeof(SimulateNextFireballEvent));
    }

    /// <summary>
    /// Unity's integer Random.Range excludes its maximum, so rnd lies in 0..99. A resistPercent of
    /// 25 therefore resists on 25 of 100 values, 0 never resists, and 100 or more always resists.
    /// </summary>
    private bool SpellResisted(int resistPercent) {
        int rnd = UnityEngine.Random.Range(0, 100);
        if (rnd < resistPercent) {
            return true;
        }
        return false;
    }

    // Heal
    public virtual void ProcessGameEvent(LoadHealGlyphEvent _event) {
        // Heal is allowed below max health or while poisoned, so a poisoned player at full health
        // can still cast it just for the cure.
        if (_event.player.Health < _event.player.HealthMax || _event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect))) {
            // The cast event and a NotEnoughManaEvent are handed to SpendManaEvent together with
            // the class-adjusted cost, so the cast is never queued directly from here.
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(_event.glyphItem.ManaCost), new HealGlyphCastEvent(GameManager.player, _event.glyphItem), new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
        } else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }
    public virtual void ProcessGameEvent(HealGlyphCastEvent _event) {
        EventManager.AddEvent(new AnimHealEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddEvent(new AudioHealCastEvent());
        // The class is read from GameManager.player, but health goes to _event.player. A level 6
        // paladin heals 30 and other classes heal 24.
        if (GameManager.player.Class.GetType() == typeof(ClassPaladin)) {
            _event.player.AddHealth(5 * _event.player.Level);
        } else {
            _event.player.AddHealth(4 * _event.player.Level);
        }
        // Health is added directly above, and the poison cure is only queued as a follow-up event.
        if (_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect))) {
            EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player, CureTypeEnum.HealthGlyph));
        }
    }

    // Blood Power
    public virtual void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event) {
        // Acts only when none of poison, mana burn or an existing blood power effect is present,
        // so a second PlayerBloodPowerHandler is never added by this path. Otherwise nothing
        // happens, not even a sound.
        if (!_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect)) && !_event.player.Effects.CheckEffect(typeof(BloodPowerEffect))) {
            _event.player.Effects.AddEffect(typeof(BloodPowerEffect));
            EventManager.AddHandler(new PlayerBloodPowerHandler());
            EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.player.GridPosX,_event.player.GridPosY), 0.01f));
        }
    }
    public virtual void ProcessGameEvent(LoadBloodPowerGlyphEvent _event) {
        // The cast event is built first only so its healthLoss can be read, and the same instance
        // is then passed on as the success event.
        BloodPowerGlyphCastEvent castEvent = new BloodPowerGlyphCastEvent(GameManager.player, _event.glyphItem);
        // Health must be strictly greater than the loss, so the cast can never take the player
        // down to exactly 0. The mana cost passed on is 0.
        if(_event.player.Health > castEvent.healthLoss) {
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, 0, castEvent, new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
        } else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }
    /// <summary>
    /// Pays health, reveals up to 3 hidden tiles chosen by nearness to the player, and grants one
    /// mana per revealed tile, with a minimum of 1.
    /// </summary>
    public virtual void ProcessGameEvent(BloodPowerGlyphCastEvent _event) {
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, -_event.healthLoss));
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        List<GridPos> hiddenBlockPositions = new List<GridPos>();
        List<int> hiddenBlockPriority = new List<int>();
        int extraMana = 0;
        EventManager.AddEvent(new AudioBloodpowerEvent());
        int numTilesToReveal = 3;
        bool tilesFoundToReveal = false;
        // Each hidden tile's priority is its negative Manhattan distance from the player. With the
        // player at (2,2), tile (4,1) gets -3; the two lists stay index-aligned.
        for (int x = 0; x < grid.xBlocks; x++) {
            for (int y = 0; y < grid.yBlocks; y++) {
                if (grid.IsRevealed(x, y) == false) {
                    tilesFoundToReveal = true;
                    hiddenBlockPositions.Add(new GridPos(x, y));
                    int priority = 0;
                    //closeness to player
                    priority -= Mathf.Abs(_event.player.GridPosX - x);
                    priority -= Mathf.Abs(_event.player.GridPosY - y);
                    hiddenBlockPriority.Add(priority);
                }
            }
        }
        // Caps the reveal count at the number of hidden tiles, so the loop below can always
        // finish: 2 hidden tiles means at most 2 reveals.
        numTilesToReveal = Mathf.Min(hiddenBlockPositions.Count, numTilesToReveal);
        int searchforTilesAtLevel = 0; // only search for tiles we know exist, only matches closest tiles the first time
        if (tilesFoundToReveal) {
            // extraMana doubles as the count of tiles revealed so far. Each failed pass lowers the
            // threshold by one, so some remaining tile eventually qualifies.
            while (extraMana < numTilesToReveal) {
                searchforTilesAtLevel -= 1;
                // searchforTilesAtLevel is negative, decrease to make it searchforTilesAtLevel less strict
                tilesFoundToReveal = false;
                GridPos toReveal = new GridPos(-100, -100);
                int index = -1;
                //check from 0 for closest tiles, from the end for the furtherest away
                if (UnityEngine.Random.Range(0, 2) == 1) {
                    for (int i = 0; i < hiddenBlockPositions.Count; i++) {
                        if (hiddenBlockPriority[i] >= searchforTilesAtLevel) {
                            index = i;
                            break;
                        }
                    }
                } else {
                    for (int i = hiddenBlockPositions.Count - 1; i >= 0; i--) {
                        if (hiddenBlockPriority[i] >= searchforTilesAtLevel) {
                            index = i;
                            break;
                        }
                    }
                }
                // An index of -1 means nothing met this threshold, and the next pass retries one
                // step looser.
                if (index > -1) {
                    EventManager.AddEvent(new AnimRevealBloodPowerGlyphEvent(hiddenBlockPositions[index], 0.001f));
                    EventManager.AddEvent(new RevealEvent(grid, hiddenBlockPositions[index].x,hiddenBlockPositions[index].y, false, false));
                    // Both lists are trimmed at the same index to keep positions and priorities
                    // aligned.
                    hiddenBlockPositions.RemoveAt(index);
                    hiddenBlockPriority.RemoveAt(index);
                    extraMana++;
                    // reset the while loop
                    searchforTilesAtLevel = 0;
                }
            }
        }
        // always get 1
        if (extraMana < 1) {
            extraMana = 1;
        }
        // Mana granted equals the tiles revealed (1 to 3), or 1 when the map had no hidden tiles
        // left.
        EventManager.AddEvent(new PlayerManaEvent(_event.player, extraMana));
    }
    /// <summary>
    /// Predicts the blood power outcome without revealing anything. It counts hidden tiles only up
    /// to 3, so extraMana matches the real cast's min(hidden, 3), floored to 1. If the health check
    /// fails, nothing is simulated.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(LoadBloodPowerGlyphEvent _event) {
        BloodPowerGlyphCastEvent castEvent = new BloodPowerGlyphCastEvent(_event.player, _event.glyphItem);
        if (_event.player.Health > castEvent.healthLoss) {
            EventManager.AddSimulatedEvent(new PlayerHealthEvent(_event.player, -castEvent.healthLoss));
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            int hiddenBlockCounter = 0;
            int extraMana = 0;
            int numTilesToReveal = 3;
            bool tilesFoundToReveal = false;
            for (int x = 0; x < grid.xBlocks; x++) {
                for (int y = 0; y < grid.yBlocks; y++) {
                    if (grid.IsRevealed(x, y) == false) {
                        tilesFoundToReveal = true;
                        hiddenBlockCounter++;
                    }
                    // Checked after each cell, and again in the outer loop, so both loops stop as
                    // soon as 3 hidden tiles have been counted.
                    if (hiddenBlockCounter >= numTilesToReveal) {
                        break;
                    }
                }
                if (hiddenBlockCounter >= numTilesToReveal) {
                    break;
                }
            }
            numTilesToReveal = Mathf.Min(hiddenBlockCounter, numTilesToReveal);
            if (tilesFoundToReveal) {
                extraMana = numTilesToReveal;
            }
            // always get 1
            if (extraMana < 1) {
                extraMana = 1;
            }
            EventManager.AddSimulatedEvent(new PlayerManaEvent(_event.player, extraMana));
        }
    }

    // First Strike
    public virtual void ProcessGameEvent(LoadFirstStrikeGlyphEvent _event) {
        // Only one OnceOffFirstStrikeHandler is allowed at a time. The cast handler registers it,
        // so while it is present the load only plays the unable-to-use sound.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
        if (hand == null) {
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(_event.glyphItem.ManaCost), new FirstStrikeGlyphCastEvent(GameManager.player, _event.glyphItem), new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
            // Outside puzzle dungeons the DodgePotionHandler is registered here, at load time,
            // next to queuing the spend, not in the cast handler.
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon) {
                EventManager.AddHandler(new DodgePotionHandler(5));
            }
        } else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }
    public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event) {
        EventManager.AddEvent(new AnimFirstStrikeEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        EventManager.AddEvent(new AudioFirstStrikeCastEvent());
    }

    // Might
    public virtual void ProcessGameEvent(LoadMightGlyphEvent _event) {
        // Same single-instance rule as first strike: MightHandler is added by the cast, and its
        // presence blocks a new load.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(MightHandler));
        if (hand == null) {
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(_event.glyphItem.ManaCost), new MightGlyphCastEvent(GameManager.player, _event.glyphItem), new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
        } else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }
    public virtual void ProcessGameEvent(MightGlyphCastEvent _event) {
        EventManager.AddHandler(new MightHandler());
        EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
        EventManager.AddEvent(new AudioMightCastEvent());
    }

    // Death Protection
    public virtual void ProcessGameEvent(LoadDeathProtectionGlyphEvent _event) {
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
        if (hand == null) {
            // Warlords skip the health rule. Other classes need at least half max health, using
            // integer division, so HealthMax 25 needs health 12. When this fails, nothing is
            // queued and no sound plays.
            if (_event.player.Class.GetType() == typeof(ClassWarlord) || _event.player.Health >= _event.player.HealthMax / 2) {
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(_event.glyphItem.ManaCost), new DeathProtectionGlyphCastEvent(GameManager.player, _event.glyphItem), new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
            }
        } else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }
    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event) {
        EventManager.AddHandler(new PlayerDeathProtectionHandler());
        EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        EventManager.AddEvent(new AudioDeathProtectEvent());
    }

    // Poison
    public virtual void ProcessGameEvent(LoadPoisonGlyphEvent _event) {
        // Targeted glyphs share this toggle. If a GlyphClickHandler is registered, loading again
        // queues RemoveClickHandlerEvent. Otherwise the current ClickHandler is unregistered and
        // handed to the new glyph click handler, which then takes clicks for the target.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new PoisonClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioPoisonLoadEvent());
        }
    }
    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event) {

        // Poison is 10 per level, scaled down by the target's magic resistance and floored. At
        // level 4 with 25% resistance, floor(40 × 0.75) = 30.
        int poisonAmount = _event.player.Level * 10;
        if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect))) {
            MagicResistEffect moon = ((MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect)));
            poisonAmount = (int)Mathf.Floor(poisonAmount * ((100 - moon.resistancePercentage) / 100f));
        }
        EventManager.AddEvent(new EnemyPoisonStackEvent(_event.player, _event.target, poisonAmount));
        EventManager.AddEvent(new AudioPoisonCastEvent());
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    // Fireball
    public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event) {
        // Same load toggle as poison, installing FireballClickHandler instead.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new FireballClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioFireballStartEvent());
        }
    }
    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event) {
        // Damage is (level × per-level + burning stacks) scaled by (1 − resist/100) and floored,
        // with both inputs read from attackInfo rather than from the enemy. Level 5 with 2 stacks
        // and 50 resist gives floor(22 × 0.5) = 11.
        int damage = (int)Mathf.Floor((_event.player.Level * fireballDamagePerLevel + _event.attackInfo.enemyBurningStacks) * (1f - (_event.attackInfo.enemyMagicResist / 100f)));
        // Flat extra damage is added only when the enemy is not fully immune, so 100 resist yields
        // exactly 0.
        if (_event.attackInfo.enemyMagicResist < 100) {
            damage += _event.attackInfo.playerExtraDamage;
        }
        EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, _event.target, damage, true, _event.attackInfo));
        EventManager.AddEvent(new AnimFireballEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0.1f));
        EventManager.AddEvent(new AudioFireballHitEvent());
        // BurnEnemyEvent is queued after the damage and animation events.
        EventManager.AddEvent(new BurnEnemyEvent(_event.player, _event.target));
    }
    /// <summary>
    /// Uses the same formula as the real cast and then advances attackInfo's burning stacks, so the
    /// next simulated fireball in a chain sees the increased stacks. Sorcerers also record a health
    /// gain of twice the mana cost.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(FireballGlyphCastEvent _event) {
        if (_event.player.Class.GetType() == typeof(ClassSorcerer)) {
            _event.attackInfo.playerHealthGainAfterCombat = _event.player.CalcManaCost(_event.glyphItem.ManaCost) * 2;
        }
        int damage = (int)Mathf.Floor((_event.player.Level * fireballDamagePerLevel + _event.attackInfo.enemyBurningStacks) * (1f - (_event.attackInfo.enemyMagicResist / 100f)));
        if (_event.attackInfo.enemyMagicResist < 100) {
            damage += _event.attackInfo.playerExtraDamage;
        }
        EventManager.AddSimulatedEvent(new PlayerDealSpellDamageEvent(_event.player, _event.target, damage, true, _event.attackInfo));
        // Stacks are capped at twice the player level. At level 3 the cap is 6, so 5 stacks become
        // 6 and the attunement bonus below adds nothing more.
        if (_event.attackInfo.enemyBurningStacks < _event.player.Level * 2) {
            _event.attackInfo.enemyBurningStacks += 1;
        }
        if (_event.attackInfo.enemyBurningStacks < _event.player.Level * 2 && _event.player.Effects.CheckEffect(typeof(WizardMagicAttunementEffect))) {
            _event.attackInfo.enemyBurningStacks += 1;
        }
        if (_event.player.Effects.CheckEffect(typeof(HeavyFireballEffect))) {
            // The heavy fireball effect sets stacks straight to the cap, overriding both
            // increments above.
            _event.attackInfo.enemyBurningStacks = _event.player.Level * 2;
        }
    }

    // Swap
    public virtual void ProcessGameEvent(LoadSwapGlyphEvent _event) {
        // Same load toggle, installing SwapGlyphClickHandler.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new SwapGlyphClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioTeleportLoadEvent());
        }
    }
    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event) {

        // A magic-resistant target gets a percentage chance to resist. On a resist only the fail
        // animation and sound are queued and the method returns before any swap event. Targets
        // without resistance always swap.
        if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect))) {
            MagicResistEffect moon = ((MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect)));
            if (SpellResisted(moon.resistancePercentage)) {
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY)));
                EventManager.AddEvent(new AudioSpellFailEvent());
                return;
            }
        }

        EventManager.AddEvent(new PlayerSwapSuccessEvent(_event.player, _event.target));
        EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0.1f));
        EventManager.AddEvent(new AudioTeleportCastEvent());
        
    }

    // Petrify
    public virtual void ProcessGameEvent(LoadPetrifyGlyphEvent _event) {
        // Same load toggle, installing PetrifyClickHandler.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new PetrifyClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioPetrifyLoadEvent());
        }
    }
    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event) {
        // With an enemy target this petrifies it after the resistance roll. With no target, a wall
        // is added at _event.pos instead, and no resistance roll is made.
        if (_event.target != null) {
            if (_event.target.Effects.CheckEffect(typeof(MagicResistEffect))) {
                MagicResistEffect moon = ((MagicResistEffect)_event.target.Effects.GetEffectInstance(typeof(MagicResistEffect)));
                if (SpellResisted(moon.resistancePercentage)) {
                    EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY)));
                    EventManager.AddEvent(new AudioSpellFailEvent());
                    return;
                }
            }

            EventManager.AddEvent(new EnemyPetrifyEvent(_event.player, _event.target));
            EventManager.AddEvent(new AnimPetrifyEffectEvent(new GridPos(_event.target.GridPosX, _event.target.GridPosY), 0f));
        } else {
            // petrify magic dart
            EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, _event.pos));
            EventManager.AddEvent(new AnimManaRegenEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), _event.pos, 1));
            EventManager.AddEvent(new AnimManaRegenEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), _event.pos, 1));
            EventManager.AddEvent(new AnimPetrifyEffectEvent(_event.pos, 0f));
        }
        // Reached by both branches but skipped on a resisted cast, which returns early.
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
    public virtual void ProcessSimulatedGameEvent(PetrifyGlyphCastEvent _event) {
        // Predicts 1 experience only when the target is already slowed and does not carry
        // NoExperienceEffect. A null target predicts nothing.
        if (_event.target != null && _event.target.Effects.CheckEffect(typeof(SlowedEffect)) && _event.target.Effects.CheckEffect(typeof(NoExperienceEffect)) == false) {
            EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player,null,1));
        }
    }
    public virtual void ProcessGameEvent(PlayerPetrifyFailEvent _event) {
        // On a failed petrify the enemy receives a PhysicalResistEffect instance constructed with
        // 25, and the fail animation, sound and grid refresh follow.
        _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 25));
        EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
        EventManager.AddEvent(new AudioSpellFailEvent());
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    // wall break
    public virtual void ProcessGameEvent(LoadWallBlastGlyphEvent _event) {
        // Same load toggle, installing WallBlastClickHandler.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new WallBlastClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioWallBreakLoadEvent());
        }
    }
    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event) {
        // Removes the wall at the target and re-sends a mouse-over for that same cell so its
        // display updates.
        EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, _event.targetPos));
        EventManager.AddEvent(new MouseOverGridEvent(_event.targetPos));
    }

    // knock back
    public virtual void ProcessGameEvent(LoadKnockBackGlyphEvent _event) {
        // Same load toggle, installing KnockBackClickHandler.
        GameEventHandler hand = EventManager.GetHandlerByType(typeof(GlyphClickHandler));
        if (hand != null) {
            EventManager.AddEvent(new RemoveClickHandlerEvent());
        } else {
            GameEventHandler clickOldHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
            EventManager.RemoveHandler(clickOldHandler);
            EventManager.AddHandler(new KnockBackClickHandler(clickOldHandler, _event.glyphItem));
            EventManager.AddEvent(new AudioKnockBackLoadEvent());
        }
    }
    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event) {
        // A fresh AttackInfoObject is built for the real cast. Damage is 60% of AdjustedBaseDamage
        // truncated by the int cast, so 17 gives 10, and the push is measured from the player's
        // position.
        AttackInfoObject glyphAttackInfo = new AttackInfoObject(_event.player, _event.target);
        EventManager.AddEvent(new EnemyKnockBackEvent(_event.target, new GridPos(_event.player.GridPosX, _event.player.GridPosY), (int)(_event.player.AdjustedBaseDamage * 0.6f), glyphAttackInfo, true));
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
    /// <summary>
    /// The simulation takes the knock-back origin from the last position the path manager reports
    /// for the target. If that position is outside the grid, the player's position is used instead.
    /// Results go into the event's attackInfo.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(KnockBackGlyphCastEvent _event) {
        if (_event.player.Class.GetType() == typeof(ClassSorcerer)) {
            _event.attackInfo.playerHealthGainAfterCombat = _event.player.CalcManaCost(_event.glyphItem.ManaCost) * 2;
        }
        GridPos pathPos = GameManager.interfaceManager.pathManager.GetLastPosition(_event.target.GridPosX, _event.target.GridPosY);
        if (GameManager.gridManager.CurrentGrid.InBounds(pathPos) == false) {
            pathPos = new GridPos(_event.player.GridPosX, _event.player.GridPosY);
        }
        EventManager.AddSimulatedEvent(new EnemyKnockBackEvent(_event.target, pathPos, (int)(_event.player.AdjustedBaseDamage * 0.6f), _event.attackInfo));
    }
    public virtual void ProcessGameEvent(PlayerKnockBackFailEvent _event) {
        // A failed knock back weakens the player as well as showing the fail animation and sound.
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
        EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
        EventManager.AddEvent(new AudioSpellFailEvent());
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    /// <summary>
    /// Straight-line grid distance: (0,0) to (3,4) gives 5. The squares are computed in ints before
    /// the square root.
    /// </summary>
    protected float CheckDistance(GridPos g1, GridPos g2) {
        return Mathf.Sqrt(((g1.x - g2.x) * (g1.x - g2.x)) + ((g1.y - g2.y) * (g1.y - g2.y)));
    }

    // reveal
    public virtual void ProcessGameEvent(RevealGlyphCastEvent _event) {
        // Reveals up to 3 hidden tiles, weighted by what they contain. The cast sound is queued
        // before the hidden-tile check, so it plays even when there is nothing left to reveal.
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        List<GridPos> hiddenBlockPositions = new List<GridPos>();
        List<int> hiddenBlockPriority = new List<int>();
        int hiddenBlockCounter = 0;
        EventManager.AddEvent(new AudioLemmisiCastEvent());
        int numTilesToReveal = 3;
        bool tilesFoundToReveal = false;
        for (int x = 0; x < grid.xBlocks; x++) {
            for (int y = 0; y < grid.yBlocks; y++) {
                if (grid.IsRevealed(x, y) == false) {
                    tilesFoundToReveal = true;
                    hiddenBlockPositions.Add(new GridPos(x, y));
                    int priority = 0;

                    // priority added by what is revealed
                    if (grid.IsEnemy(x, y)) {
                        priority += 1;
                        if (grid.GetEnemy(x, y).IsBoss) {
                            priority += 2;
                        }
                    }
                    foreach (PickupBase pickup in grid.GetPickupList(x, y)) {
                        if (pickup.GetType() == typeof(AltarInteraction)) {
                            priority += 4;
                        }
                        if (pickup.GetType() == typeof(PickupInteraction)) {
                            priority += 3;
                            if (((PickupInteraction)pickup).item.GetType().IsSubclassOf(typeof(GlyphItem))) {
                                priority += 3;
                            }
                        }
                        if (pickup.GetType() == typeof(DungeonStairsInteraction)) {
                            priority += 4;
                        }
                        if (pickup.GetType() == typeof(ShopInteraction)) {
                            priority += 3;
                        }
                        if (pickup.GetType() == typeof(PotionShopInteraction)) {
                            priority += 3;
                        }
                        if (pickup.GetType() == typeof(AttackPickup)) {
                            priority += 2;
                        }
                        if (pickup.GetType() == typeof(HealthPickup)) {
                            priority += 2;
                        }
                        if (pickup.GetType() == typeof(ManaPickup)) {
                            priority += 2;
                        }
                        if (pickup.GetType() == typeof(GoldPickup)) {
                            priority += 1;
                        }
                    }
                    hiddenBlockPriority.Add(priority);
                }
            }
        }
        numTilesToReveal = Mathf.Min(hiddenBlockPositions.Count, numTilesToReveal);
        if (tilesFoundToReveal == false) {
            return;
        }
        // The threshold drops to 6 before the first pass, so only tiles worth 6 or more, such as a
        // glyph item, qualify at first. It also drops again after each reveal and is never reset,
        // so the loop ends once it reaches 0, where every tile qualifies.
        int searchforTilesAtLevel = 7;
        while (hiddenBlockCounter < numTilesToReveal) {
            searchforTilesAtLevel -= 1;
            tilesFoundToReveal = false;
            GridPos toReveal = new GridPos(-100, -100);
            int index = -1;
            //cycle through list, starting at a random point (random as a treasure will always get revealed otherwise)
            for (int i = UnityEngine.Random.Range(0, hiddenBlockPositions.Count); i < hiddenBlockPositions.Count; i++) {
                if (hiddenBlockPriority[i] >= searchforTilesAtLevel) {
                    index = i;
                    // not all matches are added, always in the same order
                    if (UnityEngine.Random.Range(0, 2) == 1) {
                        break;
                    }
                }
            }
            // Since the remaining count always exceeds tiles still to reveal, the random start
            // above always has at least one tile to scan.
            if (index > -1) {
                EventManager.AddEvent(new AnimRevealGlyphEvent(hiddenBlockPositions[index], 0.001f));
                EventManager.AddEvent(new RevealEvent(grid, hiddenBlockPositions[index].x, hiddenBlockPositions[index].y));
                hiddenBlockPositions.RemoveAt(index);
                hiddenBlockPriority.RemoveAt(index);
                hiddenBlockCounter++;
                searchforTilesAtLevel -= 1;
            }
        }
    }

    // summon
    public virtual void ProcessGameEvent(LoadSummonGlyphEvent _event) {
        // Candidates are enemies that are not magic immune, not pacifist, and not above the
        // player's level. Slowed is checked before magic resistance, so an enemy that is both goes
        // to the slowed list.
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        List<EnemyBase> normalList = new List<EnemyBase>();
        List<EnemyBase> slowedList = new List<EnemyBase>();
        List<EnemyBase> resistList = new List<EnemyBase>();
        for (int x = 0; x < grid.xBlocks; x++) {
            for (int y = 0; y < grid.yBlocks; y++) {
                if (grid.IsEnemy(x, y)) {
                    EnemyBase enemy = grid.GetEnemy(x, y);
                    if (enemy.IsMagicImmune() == false && enemy.Level <= _event.player.Level && enemy.Effects.CheckEffect(typeof(PacifistEffect)) == false) {
                        List<EnemyBase> sortedList;
                        if (enemy.Effects.CheckEffect(typeof(SlowedEffect))) {
                            sortedList = slowedList;
                        } else if (enemy.Effects.CheckEffect(typeof(MagicResistEffect))) {
                            sortedList = resistList;
                        } else {
                            sortedList = normalList;
                        }

                        // Keeps each list sorted by level, highest first. It finds the first entry
                        // at or below the new level and inserts before it, or appends when none is
                        // found. Inserting 4 into [5,3,3] gives [5,4,3,3], and an equal level goes
                        // in front of the existing equals.
                        int insertPos = -1;
                        for (int i = 0; i < sortedList.Count; i++) {
                            EnemyBase test = sortedList[i];
                            if (test.Level <= enemy.Level) {
                                insertPos = i;
                                i = sortedList.Count;
                            }
                        }
                        if (insertPos == -1 || insertPos == sortedList.Count) {
                            sortedList.Add(enemy);
                        } else {
                            sortedList.Insert(insertPos, enemy);
                        }
                    }
                }
            }
        }

        List<EnemyBase> finalList = new List<EnemyBase>();

        // The preference is normal enemies, then magic-resistant ones, then slowed ones. A later
        // list is used only when every earlier one is empty.
        List<EnemyBase> interList = normalList;
        // upgrade order of preference
        if (interList.Count == 0) {
            interList = resistList;
        }
        if (interList.Count == 0) {
            interList = slowedList;
        }

        // select the top level ones
        if (interList.Count > 0) {
            int startIndex = 0;
            // Collects the leading run of enemies that share the highest level. From [4,4,2] both
            // level 4 enemies are collected and one is picked at random.
            while (interList[0].Level == interList[startIndex].Level) {
                finalList.Add(interList[startIndex]);
                startIndex++;
                if (startIndex >= interList.Count) {
                    break;
                }
            }
        }

        // With no eligible enemy, nothing is queued, so no mana is spent and no sound plays.
        if (finalList.Count > 0) {
            EnemyBase enemy = finalList[UnityEngine.Random.Range(0, finalList.Count)];
            GridPos pos = new GridPos();
            // The destination is chosen now and fixed into the cast event, so it is chosen even if
            // the mana spend later fails.
            pos = grid.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);

            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(_event.glyphItem.ManaCost), new SummonGlyphCastEvent(GameManager.player, _event.glyphItem, enemy, pos), new NotEnoughManaEvent(GameManager.player, _event.glyphItem)));
        }
    }
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event) {
        // Resistance is rolled on the summoned enemy. On success it blinks to the stored
        // destination and gains SlowedEffect if it lacks it, which also moves it into the slowed
        // group for later summons.
        if (_event.enemy.Effects.CheckEffect(typeof(MagicResistEffect))) {
            MagicResistEffect moon = ((MagicResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(MagicResistEffect)));
            if (SpellResisted(moon.resistancePercentage)) {
                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
                EventManager.AddEvent(new AudioSpellFailEvent());
                return;
            }
        }

        EventManager.AddEvent(new EnemyBlinkEvent(_event.enemy, _event.destination, true));
        if (_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)) == false) {
            _event.enemy.Effects.AddEffect(typeof(SlowedEffect));
        }
        // The animation runs from the enemy's GridPos as read at this point to the stored
        // destination.
        EventManager.AddEvent(new AnimTeleportEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _event.destination, 0.1f));
        EventManager.AddEvent(new AudioSummonCastEvent());
    }

    // simulate next fireball
    public virtual void ProcessGameEvent(SimulateNextFireballEvent _event) {
        // Walks to the last AttackInfoObject in the nextAttack chain, which holds the newest
        // predicted state.
        AttackInfoObject current = _event.attackInfo;
        while (current.nextAttack != null) {
            current = current.nextAttack;
        }

        // Same base formula as a fireball cast but without the flat extra damage. It is used only
        // to test whether another cast would do anything.
        int damage = (int)Mathf.Floor((_event.player.Level * fireballDamagePerLevel + current.enemyBurningStacks) * (1f - (current.enemyMagicResist / 100f)));

        bool simulate = false;
        // A predicted kill against remaining death protection stacks still continues the chain. It
        // marks one stack consumed and cuts base damage by 15%: a base of 40 gets a modifier of
        // round(34) − 40 = −6.
        if (current.enemyHealthEnd <= 0 && current.enemyDeathProtectionStacks > 0) {
            simulate = true;
            current.enemyDeathProtectionStacksMod = -1;
            current.enemyBaseDamageMod = (int)Mathf.Round(current.enemyBaseDamage * 0.85f) - current.enemyBaseDamage; // 15% reduction from dp
        }

        // A living enemy continues the chain only while damage is above 0, so 100 resist ends it.
        if (current.enemyHealthEnd > 0 && damage > 0) {
            simulate = true;
        }

        // Each step links a copy of the current state as the next attack, queues a simulated
        // fireball on it, and re-queues this event with the head of the chain. The attackCount
        // check below 100 bounds the chain.
        if (simulate && current.attackCount < 100) {
            AttackInfoObject next = new AttackInfoObject(current);
            current.nextAttack = next;
            EventManager.AddSimulatedEvent(new FireballGlyphCastEvent(_event.player, _event.glyph, _event.enemy, next));
            EventManager.AddEvent(new SimulateNextFireballEvent(_event.player, _event.enemy, _event.glyph, _event.attackInfo));
        } else {
            // When the chain ends, the whole chain, starting from its head, is passed to
            // UIProcessAttackInfoEvent at the end of the queue.
            EventManager.AddEventAtEndOfQueue(new UIProcessAttackInfoEvent(_event.attackInfo, _event.enemy));
            if (current.attackCount >= 100) Debug.Log("OVER 100 SIMULATED ATTACKS");
        }
    }

    public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event) {
        // Only strict subclasses of GlyphItem are checked, and canUse is set from CanUseNow. Every
        // other item leaves canUse as it was.
        if (_event.item.GetType().IsSubclassOf(typeof(GlyphItem))) {
            _event.canUse = _event.item.CanUseNow();
        }
    }

}
