/*
 * Resolves melee combat as chains of events. Most event types have two handlers: a real one that
 * changes game state and queues animation and audio, and a simulated twin that only edits an
 * AttackInfoObject to forecast the fight. In real play an enemy strike runs AttackEvent, then
 * EnemyAttemptMeleeDamageEvent for the dodge check, then EnemyDealMeleeDamageEvent, which queues
 * on-hit effects and the player's retaliation. SimulateNextAttackEvent drives the forecast,
 * appending exchanges to the AttackInfoObject chain until someone dies or 100 exchanges pass, then
 * hands the chain to the UI. predictDodge and awardDodge live on the handler instance, so a dodge
 * roll in one event can shape a later attack.
 */
using System;
using UnityEngine;

public class AttackHandler : GameEventHandler
{
    /// <summary>
    /// When this is true as a dodge roll succeeds in EnemyAttemptMeleeDamageEvent, the enemy's hit
    /// still lands and the dodge is deferred: this flag is cleared and awardDodge is set instead. A
    /// successful PlayerDodgeRollEvent and puzzle dungeons also clear it.
    /// </summary>
    public bool predictDodge = false;
    /// <summary>
    /// A banked, guaranteed dodge. The next real EnemyAttemptMeleeDamageEvent replaces its roll
    /// with -1 and clears this flag. While it stays set, the simulated attempt forecasts a dodge.
    /// </summary>
    public bool awardDodge = false;

    //This event handler handles the results of the event being passed along the pipeline
    public AttackHandler() : base(1)
    {
        //This store which events the event handler will respond to. Make sure it's ONLY events that it can respond to
        this.typeList.Add(typeof(AttackEvent));
        this.typeList.Add(typeof(EnemyAttemptMeleeDamageEvent));
        this.typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        this.typeList.Add(typeof(PlayerWeakenEvent));
        this.typeList.Add(typeof(PlayerLowerResistEvent));
        this.typeList.Add(typeof(PlayerTryWeakenEvent));
        this.typeList.Add(typeof(PlayerDodgeRollEvent));
        this.typeList.Add(typeof(SimulateNextAttackEvent));

        // Types handled by the ProcessSimulatedGameEvent overloads, which only adjust
        // AttackInfoObject values. PlayerLowerResistEvent, PlayerDodgeRollEvent and
        // SimulateNextAttackEvent are absent here, so they have real handlers only.
        this.simulatedTypeList.Add(typeof(AttackEvent));
        this.simulatedTypeList.Add(typeof(EnemyAttemptMeleeDamageEvent));
        this.simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
        this.simulatedTypeList.Add(typeof(PlayerTryWeakenEvent));
        this.simulatedTypeList.Add(typeof(PlayerWeakenEvent));
    }



    //Starts an attack with the strike of whoever strikes first
    public virtual void ProcessGameEvent(AttackEvent _event)
    {

        //Calc damage has an optioan diable weakness. the -1 calls the default rather than a 0 or 1
        int playerDamage = 0;
        int enemyDamage = 0;
        // The first striker decides the entry point. An enemy strike goes through the dodge check
        // in EnemyAttemptMeleeDamageEvent, while a player strike goes straight to
        // PlayerDealMeleeDamageEvent. Both pass allowRetaliation true, which in the enemy path
        // lets the player strike back in EnemyDealMeleeDamageEvent.
        if (!_event.attackInfo.playerStrikesFirst)
        {
            enemyDamage = _event.enemy.CalcDamage(_event.attackInfo, -1);
            EventManager.AddEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, enemyDamage, true, 0.0f, _event.attackInfo));
        }
        else
        {
            playerDamage = _event.player.CalcDamage(_event.enemy, _event.attackInfo, -1);
            EventManager.AddEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, true, 0.0f,_event.attackInfo));
        }
    }
    /// <summary>
    /// Same branching as the real overload, but both follow-ups go to the simulated queue. Damage
    /// is computed against this exchange's own AttackInfoObject.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(AttackEvent _event)
    {
        //Calc damage has an optioan diable weakness. the -1 calls the default rather than a 0 or 1
        int playerDamage = 0;
        int enemyDamage = 0;
        if (!_event.attackInfo.playerStrikesFirst)
        {
            enemyDamage = _event.enemy.CalcDamage(_event.attackInfo, -1);
            EventManager.AddSimulatedEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, enemyDamage, true, 0.0f, _event.attackInfo));
        }
        else
        {
            playerDamage = _event.player.CalcDamage(_event.enemy, _event.attackInfo, -1);
            EventManager.AddSimulatedEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, true, 0.0f, _event.attackInfo));
        }
    }

    public virtual void ProcessGameEvent(PlayerTryWeakenEvent _event)
    {
        // A player with ImmuneWeakenEffect ignores the attempt, and no PlayerWeakenEvent is
        // queued.
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneWeakenEffect)))
        {
            EventManager.AddEvent(new PlayerWeakenEvent(_event.player));
        }
    }
    public virtual void ProcessSimulatedGameEvent(PlayerTryWeakenEvent _event)
    {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneWeakenEffect)))
        {
            // Unlike the real path, this passes the attack info and enemy on, so the simulated
            // PlayerWeakenEvent can lower the forecast damage.
            EventManager.AddSimulatedEvent(new PlayerWeakenEvent(_event.player, _event.attackInfo, _event.enemy));
        }
    }

    public virtual void ProcessSimulatedGameEvent(PlayerWeakenEvent _event)
    {
        if(_event.attackInfo != null)
        {
            // This lowers the pending modifier rather than playerBaseDamage itself, so the
            // weakening only shows from the next exchange. The copy constructor adds the mod and
            // floors the result at 1, e.g. base 4 with mod -1 becomes 3. A null attackInfo leaves
            // nothing to change.
            _event.attackInfo.playerBaseDamageMod--;
        }
    }
    public virtual void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        // Real weakening adds a WeakenedEffect to the player's effects, then queues the weaken
        // animation at the player's grid cell.
        _event.player.Effects.AddEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(_event.player.Effects, 1.0f));
        EventManager.AddEvent(new AnimWeakenEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));

    }

    public virtual void ProcessGameEvent(PlayerLowerResistEvent _event)
    {
        // Both physical and magic resistance lose an instance built from the event's resistance
        // amount and the player's MaxResistance, before the animation is queued.
        _event.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.player.Effects, _event.resistance, _event.player.MaxResistance));
        _event.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.player.Effects, _event.resistance, _event.player.MaxResistance));

        EventManager.AddEvent(new AnimLowerResistEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
    }

    public virtual void ProcessGameEvent(PlayerDodgeRollEvent _event)
    {
        // The roll uses the DodgeEffect of GameManager.player, not of a player carried by the
        // event.
        DodgeEffect dodgeEffect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
        // Integer Random.Range excludes the maximum, so roll is 0 to 99. The test passes when roll
        // <= dodgePercentage, e.g. on rolls 0 through 30 for a value of 30.
        int roll = UnityEngine.Random.Range(0, 100);
        if (roll <= dodgeEffect.dodgePercentage)
        {
            // A success here dodges nothing yet: it banks a guaranteed dodge for the next enemy
            // attempt and cancels any deferral.
            predictDodge = false;
            awardDodge = true;
        }
    }

    public virtual void ProcessGameEvent(EnemyAttemptMeleeDamageEvent _event)
    {
        // dealDamage starts true and is cleared only by a successful, undeferred dodge.
        // alwaysDodge marks a 100% dodge, which survives the puzzle-dungeon override below.
        bool dealDamage = true;
        bool alwaysDodge = false;
        //check and set player dodge percentage
        if (_event.player.Effects.CheckEffect(typeof(DodgeEffect)))
        {

            DodgeEffect dodge = (DodgeEffect)_event.player.Effects.GetEffectInstance(typeof(DodgeEffect));
            if (dodge.dodgePercentage == 100)
            {
                alwaysDodge = true;
            }
            int roll = UnityEngine.Random.Range(0, 100);
            // A banked dodge replaces the roll with -1, which passes for any dodgePercentage of 0
            // or more, and the bank is then used up.
            if (awardDodge)
            {
                roll = -1;
                awardDodge = false;
            }

            if (roll <= dodge.dodgePercentage)
            {
                // With predictDodge set, this hit still lands and the success carries to the next
                // attempt through awardDodge.
                if (!predictDodge)
                {
                    dealDamage = false;
                }
                else
                {
                    predictDodge = false;
                    awardDodge = true;
                }
            }
        }
        // In a puzzle dungeon every hit lands and all dodge state is cleared, unless the player's
        // dodge is 100%.
        if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon && !alwaysDodge)
        {
            dealDamage = true;
            awardDodge = false;
            predictDodge = false;
        }

        if (!dealDamage)
        {
            // PlayerDodgeEvent is queued before the damage event. EnemyDealMeleeDamageEvent is
            // queued either way with dealDamage, so a dodged hit still reaches the retaliation
            // logic.
            EventManager.AddEvent(new PlayerDodgeEvent(_event.player));
        }
        EventManager.AddEvent(new EnemyDealMeleeDamageEvent(_event.player, _event.enemy, _event.damage, _event.allowRetaliation, _event.delay, dealDamage, _event.attackInfo));
    }
    /// <summary>
    /// The forecast has no random roll and never changes predictDodge or awardDodge. A dodge is
    /// predicted only when awardDodge is already set.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(EnemyAttemptMeleeDamageEvent _event)
    {
        bool dealDamage = true;
        bool alwaysDodge = false;
        //check and set player dodge percentage
        if (_event.player.Effects.CheckEffect(typeof(DodgeEffect)))
        {

            DodgeEffect dodge = (DodgeEffect)_event.player.Effects.GetEffectInstance(typeof(DodgeEffect));
            if (dodge.dodgePercentage == 100)
            {
                alwaysDodge = true;
            }
            if (awardDodge)
            {
                dealDamage = false;
            }
        }
        if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon && !alwaysDodge)
        {
            dealDamage = true;
            
        }

        // Only the first forecast exchange (attackCount 0) can be a dodge; every later one is
        // forecast as a hit.
        if (_event.attackInfo.attackCount > 0)
        {
            dealDamage = true;
        }

        if (!dealDamage)
        {
            EventManager.AddSimulatedEvent(new PlayerDodgeEvent(_event.player));
        }
        EventManager.AddSimulatedEvent(new EnemyDealMeleeDamageEvent(_event.player, _event.enemy, _event.damage, _event.allowRetaliation, _event.delay, dealDamage, _event.attackInfo));
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // A dodged hit skips this block but still reaches the Reflex and retaliation steps below.
        if (_event.dealsDamage)
        {
            _event.player.TakeDamage(_event.damage);
            // This keeps the attack info's health in step with the real damage, floored at 0.
            _event.attackInfo.playerHealthEnd = Mathf.Max(0, _event.attackInfo.playerHealthEnd - _event.damage);

            //Get angle of attack between player and enemy
            Vector2 enemyPos = new Vector2(_event.enemy.GridPosX, _event.enemy.GridPosY);
            Vector2 playerPos = new Vector2(_event.player.GridPosX, _event.player.GridPosY);
            // Vector2.Angle gives an unsigned angle of 0 to 180 from up to the enemy-to-player
            // direction, and leftRight makes it signed for the damage text. For example, a player
            // at (2,0) gives 90 with the enemy at (3,0) and -90 with the enemy at (1,0).
            float dotValue = Vector2.Angle(Vector2.up, playerPos - enemyPos);
            int leftRight = -1;
            if (_event.enemy.GridPosX > _event.player.GridPosX)
            {
                leftRight = -leftRight;
            }
            
            bool firstStrike = false;
            // The enemy's FirstStrikeEffect only sets a flag on the slice animation here.
            if (_event.enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)))
            {
                firstStrike = true;
            }
            Quaternion rot = _event.player.GetHitRotation(true);
            _event.player.HitDelay = _event.delay;
            EventManager.AddEvent(new AnimSliceEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), rot, _event.delay, false, firstStrike, false));
            EventManager.AddEvent(new AudioEnemyHitEvent(_event.delay, 1));
            EventManager.AddEvent(new AnimTextFadeEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), dotValue * leftRight, "!#0.75,0,0#!"+_event.damage, _event.delay));

            // Each on-hit enemy effect below is checked on its own, so one strike can queue
            // several follow-up events.
            if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                EventManager.AddEvent(new EnemyPoisonStrikeEvent(_event.player, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(ManaBurnStrikeEffect)))
            {
                EventManager.AddEvent(new EnemyManaBurnStrikeEvent(_event.player, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
            {
                EventManager.AddEvent(new PlayerTryWeakenEvent(_event.player, _event.attackInfo, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                EventManager.AddEvent(new PlayerTryCorrosionEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
            {
                EventManager.AddEvent(new PlayerTryCurseEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
            {
                EventManager.AddEvent(new PlayerDeathGazeEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            // This loops until CheckEffect reports none, so no StoneSkinEffect remains after a
            // landed hit.
            while (_event.player.Effects.CheckEffect(typeof(StoneSkinEffect)))
            {
                _event.player.Effects.RemoveEffect(typeof(StoneSkinEffect));
            }
        }

        // A ReflexEffect turns a strike that grants no retaliation into one that does. Pending
        // player mods are folded into the base values now and zeroed, so the next exchange does
        // not add them again. The effect is then consumed.
        if (_event.player.Effects.CheckEffect(typeof(ReflexEffect)) && !_event.allowRetaliation)
        {
            _event.attackInfo.playerBaseDamage += _event.attackInfo.playerBaseDamageMod;
            _event.attackInfo.playerBonusDamage += _event.attackInfo.playerBonusDamageMod;
            _event.attackInfo.playerExtraDamage += _event.attackInfo.playerExtraDamageMod;
            _event.attackInfo.playerBaseDamageMod = 0;
            _event.attackInfo.playerBonusDamageMod = 0;
            _event.attackInfo.playerExtraDamageMod = 0;
            _event.allowRetaliation = true;
            _event.player.Effects.RemoveEffect(typeof(ReflexEffect));
        }

        if (_event.allowRetaliation)
        {
            // The retaliation goes to the end of the queue with allowRetaliation false and a 0.2
            // delay.
            int playerDamage = _event.player.CalcDamage(_event.enemy, _event.attackInfo, -1);
            EventManager.AddEventAtEndOfQueue(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, false, 0.2f,_event.attackInfo));
        }
        else
        {
            // With no retaliation, a RefreshMouseOverGridEvent is queued at the end instead.
            EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        if (_event.dealsDamage)
        {
            // Unlike the real path, health may go below 0 here before the death check clamps it.
            _event.attackInfo.playerHealthEnd -= _event.damage;

            if (_event.attackInfo.playerHealthEnd <= 0)
            {
                _event.attackInfo.playerDied = true;
                _event.attackInfo.playerHealthEnd = 0;
                // A remaining death-protection stack keeps the player alive at 1 health, and the
                // stack is spent through the mod. Example: 3 health, 5 damage and 1 stack give
                // health 1 and mod -1, so the next exchange has 0 stacks.
                if (_event.attackInfo.playerDeathProtectionStacks > 0)
                {
                    _event.attackInfo.playerDied = false;
                    _event.attackInfo.playerDeathProtectionStacksMod = -1;
                    _event.attackInfo.playerHealthEnd = 1;
                }
            }

            if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                EventManager.AddSimulatedEvent(new EnemyPoisonStrikeEvent(_event.player, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(ManaBurnStrikeEffect)))
            {
                EventManager.AddSimulatedEvent(new EnemyManaBurnStrikeEvent(_event.player, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
            {
                EventManager.AddSimulatedEvent(new PlayerTryWeakenEvent(_event.player, _event.attackInfo, _event.enemy));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                EventManager.AddSimulatedEvent(new PlayerTryCorrosionEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
            {
                EventManager.AddSimulatedEvent(new PlayerTryCurseEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
            {
                EventManager.AddSimulatedEvent(new PlayerDeathGazeEvent(_event.player, _event.enemy, _event.attackInfo));
            }

            // On the first exchange only, physical resist drops by 20 per StoneSkinEffect stack,
            // capped at the current resist; e.g. 2 stacks on 50 resist leave 10. The copy
            // constructor carries the lowered value forward.
            if (_event.player.Effects.CheckEffect(typeof(StoneSkinEffect)) && _event.player.Effects.CheckEffect(typeof(PhysicalResistEffect)) && _event.attackInfo.attackCount == 0)
            {
                int resistAmount = Mathf.Min(_event.attackInfo.playerPhysicalResist, ((StoneSkinEffect)_event.player.Effects.GetEffectInstance(typeof(StoneSkinEffect))).EffectCount * 20);
                _event.attackInfo.playerPhysicalResist -= resistAmount;
            }
        }

        // This is the same Reflex folding as the real path. It is limited to attackCount 0 because
        // the effect is not removed in the forecast.
        if (_event.player.Effects.CheckEffect(typeof(ReflexEffect)) && !_event.allowRetaliation && _event.attackInfo.attackCount == 0)
        {
            _event.attackInfo.playerBaseDamage += _event.attackInfo.playerBaseDamageMod;
            _event.attackInfo.playerBonusDamage += _event.attackInfo.playerBonusDamageMod;
            _event.attackInfo.playerExtraDamage += _event.attackInfo.playerExtraDamageMod;
            _event.attackInfo.playerBaseDamageMod = 0;
            _event.attackInfo.playerBonusDamageMod = 0;
            _event.attackInfo.playerExtraDamageMod = 0;
            _event.allowRetaliation = true;
        }

        if (_event.allowRetaliation)
        {
            // The simulated retaliation uses AddSimulatedEvent, not an end-of-queue insert.
            int playerDamage = _event.player.CalcDamage(_event.enemy, _event.attackInfo, -1);
            EventManager.AddSimulatedEvent(new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, playerDamage, false, 0.2f, _event.attackInfo));
        }

    }

    /// <summary>
    /// Drives the forecast one exchange at a time. It inspects the last exchange in the chain, then
    /// either appends another and re-queues itself, or ends the forecast.
    /// </summary>
    public virtual void ProcessGameEvent(SimulateNextAttackEvent _event)
    {

        AttackInfoObject lastAttack = _event.attackInfo;
        // _event.attackInfo is the head of the chain; following nextAttack finds the most recently
        // built exchange.
        while(lastAttack.nextAttack != null)
        {
            lastAttack = lastAttack.nextAttack;
        }

        int playerDamageTest = _event.player.CalcDamage(_event.enemy, lastAttack);
        int enemyDamageTest = _event.enemy.CalcDamage(lastAttack);
        bool simulateAttack = true;

        //Checking to see if one has killed the other
        //Auto award a player a win;
        if (lastAttack.enemyHealthEnd <= 0 && playerDamageTest >= 0)
        {
            // An enemy at 0 health or below stops the forecast unless it still has death
            // protection.
            simulateAttack = false;
            //Check to see if one out has protection first
            if (lastAttack.enemyDeathProtectionStacks > 0)
            {
                simulateAttack = true;
                lastAttack.enemyDeathProtectionStacksMod = -1;
                // The enemy survives on a stack spent through the mod, and its base damage falls
                // to 85% from the next exchange: base 20 gives RoundToInt(17) - 20 = -3.
                lastAttack.enemyBaseDamageMod = Mathf.RoundToInt(lastAttack.enemyBaseDamage * 0.85f) - lastAttack.enemyBaseDamage;
            }
        }

        //Confirm that the player didn't die if they strike first
        if (lastAttack.playerHealthEnd <= 0 && playerDamageTest >= 0)
        {
            // A dead player always ends the forecast. Player death protection is handled in the
            // simulated damage event, which leaves health at 1 instead.
            simulateAttack = false;
        }

        // 100 exchanges is a hard cap on the forecast length.
        if (simulateAttack && lastAttack.attackCount < 100)
        {
            // The copy starts from lastAttack's end state with its mods applied and attackCount
            // one higher. It is linked so the next pass finds it as the last exchange.
            AttackInfoObject nextAttackInfo = new AttackInfoObject(lastAttack);
            lastAttack.nextAttack = nextAttackInfo;

            EventManager.AddSimulatedEvent(new AttackEvent(_event.player, _event.enemy, nextAttackInfo));
            // The re-queued event keeps the chain head rather than the new link, so each pass
            // walks the chain again.
            EventManager.AddEvent(new SimulateNextAttackEvent(_event.player, _event.enemy,_event.attackInfo));
        }
        else
        {
            // The UI receives the whole chain through its head.
            EventManager.AddEvent(new UIProcessAttackInfoEvent(_event.attackInfo,_event.enemy));
            if(lastAttack.attackCount >= 100)
            {
                UnityEngine.Debug.Log("OVER 100 SIMULATED ATTACKS");
            }
        }
    }

}
