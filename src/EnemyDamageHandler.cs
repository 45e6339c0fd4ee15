/*
 * Resolves what happens to enemies when the player strikes them with melee or spells, knocks them
 * back, poisons or petrifies them, and when they blink, retreat, go berserk or die. Each
 * ProcessSimulatedGameEvent overload only rewrites predicted numbers on the shared
 * AttackInfoObject, such as enemyHealthEnd, playerHealthEnd and damage modifiers, and chains
 * further predictions through EventManager.AddSimulatedEvent. The matching ProcessGameEvent
 * overload changes the live enemy and queues animation, audio, UI refresh and follow-up events.
 * Both paths repeat the same berserk-threshold and retaliation rules, so a rule changed in one
 * path has a counterpart in the other.
 */
using System;
using UnityEngine;

public class EnemyDamageHandler : GameEventHandler
{
    public EnemyDamageHandler():base(1)
    {
        //Simulated game event types handled by this event handler
        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(PlayerDealSpellDamageEvent));
        simulatedTypeList.Add(typeof(EnemyKnockBackEvent));

        //Game event types handled by this event handler
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyRemoveSlowEvent));
        typeList.Add(typeof(EnemyBerserkTriggerEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyRetreatEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(PlayerKnockBackFailEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(EnemyPoisonEvent));
        typeList.Add(typeof(EnemyPoisonStackEvent));
        typeList.Add(typeof(CodeOmegaEvent));
    }

    public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        //Reduce enemy health by damage caused using base simulated apply function. Check for overkill.
        if (_event.attackInfo.playerHealthEnd > 0 || _event.attackInfo.playerDeathProtectionStacks > 0 || _event.attackInfo.attackCount > 0)
        {
            _event.attackInfo.enemyHealthEnd -= _event.damage;

            // Overkill is clamped to zero, for example 10 predicted health minus 14 damage gives
            // -4, stored as 0. CurseStrike is only checked when this hit brings predicted health
            // to zero.
            if (_event.attackInfo.enemyHealthEnd <= 0)
            {
                _event.attackInfo.enemyHealthEnd = 0;

                if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
                {
                    //Apply effects based on overkill.
                    EventManager.AddSimulatedEvent(new PlayerTryCurseEvent(_event.player, _event.enemy, _event.attackInfo));
                }
            }

            //Apply Berserker effect if the player strike triggered it.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.attackInfo.enemyHealthEnd <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && _event.attackInfo.enemyHealthStart > _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
            {
                // True only when the enemy started the exchange above the berserk threshold and
                // its predicted health now sits at or below it. Example: HealthMax 40 and
                // berserkPercentage 0.5 give a threshold of 20; a start of 25 and an end of 18
                // qualify, and with enemyBaseDamage 7 the modifier grows by floor(3.5) = 3.
                _event.attackInfo.enemyBaseDamageMod += Mathf.FloorToInt (_event.attackInfo.enemyBaseDamage * 0.5f);
            }
            
            //Player healing effects.
            if (_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)))
            {
                // Unlike the outer gate, attackCount alone does not allow healing; the player must
                // be alive or protected in the prediction, and a Bloodless enemy gives nothing.
                if (_event.attackInfo.playerHealthEnd > 0 || _event.attackInfo.playerDeathProtectionStacks > 0)
                {
                    if (!_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
                    {
                        PlayerLifeStealEffect _lifeStealEffect = (PlayerLifeStealEffect) _event.player.Effects.GetEffectInstance(
                            typeof(PlayerLifeStealEffect));
                        // Heal is lifeStealAmount times player level, doubled against a
                        // lower-level enemy, then capped at the damage dealt. Example: amount 2,
                        // player level 3, enemy level 2 gives 6, doubled to 12, capped to 8 when
                        // the hit dealt 8.
                        int _amount = _lifeStealEffect.lifeStealAmount * _event.player.Level;
                    
                        //Double Effect if Player is higher level
                        if (_event.enemy.Level < _event.player.Level)
                        {
                            _amount *= 2;
                        }

                        if (_amount > _event.damage) {
                            _amount = _event.damage;
                        }

                        _event.attackInfo.playerHealthEnd += _amount;
                        
                        //Check player doesn't heal beyond 150% of max health.
                        if(_event.attackInfo.playerHealthEnd > Math.Floor(_event.player.HealthMax * 1.5f)){
                            _event.attackInfo.playerHealthEnd = (int)Math.Floor(_event.player.HealthMax * 1.5f);
                        }
                    }
                }
            }

            //Add burning stack to enemy if player has a burning strike.
            if (_event.player.Effects.CheckEffect(typeof(BurningStrikeEffect)) && _event.attackInfo.enemyBurningStacks < (_event.player.Level * 2))
            {
                // One stack is added per predicted hit while the count is below twice the player
                // level, for example up to 4 at level 2.
                _event.attackInfo.enemyBurningStacks += 1;
            }
            else {
                // Reached both when the player lacks BurningStrikeEffect and when the stack count
                // is already at twice the player level.
                _event.attackInfo.enemyBurningStacks = 0;
            }
        }
        
        //Process enemy attack information.
        if(_event.allowRetaliation)
        {
            // Retaliation is decided on predicted values, so an enemy predicted dead but holding
            // death protection stacks still strikes back.
            if (_event.attackInfo.enemyHealthEnd > 0 || _event.attackInfo.enemyDeathProtectionStacks > 0)
            {
                //Calculate enemy damage
                int _damage = _event.enemy.CalcDamage(_event.attackInfo, -1);

                // The same attackInfo is passed on, so the simulated enemy attack keeps reading
                // and writing the numbers this hit just produced.
                EnemyAttemptMeleeDamageEvent _enemyAttackEvent = new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, _damage, false, 0.2f, _event.attackInfo);
                EventManager.AddSimulatedEvent(_enemyAttackEvent);
            }
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyKnockBackEvent _event)
    {
        // A knock back against an enemy already predicted dead predicts nothing.
        if (_event.attackInfo.enemyHealthEnd <= 0)
        {
            return;
        }
        
        // The offset from player to enemy is clamped to -1..1 on each axis to get a one-cell push
        // direction. Example: enemy at (5,3), player at (3,3) gives (2,0), clamped to (1,0), so
        // the checked cell is (6,3).
        int _checkX = _event.enemy.GridPosX - _event.playerGridPos.x;
        int _checkY = _event.enemy.GridPosY - _event.playerGridPos.y;
        if (_checkX > 1) _checkX = 1;
        if (_checkX < -1) _checkX = -1;
        if (_checkY > 1) _checkY = 1;
        if (_checkY < -1) _checkY = -1;

        int _endCheckX = _event.enemy.GridPosX + _checkX;
        int _endCheckY = _event.enemy.GridPosY + _checkY;

        //Apply Knock back damage and movement based on the surroundings.
        GridLevel _gridLevel = GameManager.gridManager.CurrentGrid;
        // Pushing off the grid predicts no damage and no movement.
        if (!_gridLevel.InBounds(new GridPos(_endCheckX, _endCheckY)))
        {
            return;
        }

        //If the space is occupied by a wall, the enemy character takes damage.
        if ((_gridLevel.GetGridFlags(new GridPos(_endCheckX, _endCheckY)) & GridFlags.Destructible) > 0)
        {
            // Full knock damage, run through the player's CalcDamage, is capped at the remaining
            // predicted health, so 5 health against 9 damage records 5. The same amount is added
            // to playerOutOfOrderDamage.
            int _knockDamage = Mathf.Min(_event.attackInfo.enemyHealthEnd, GameManager.player.CalcDamage(_event.enemy, _event.attackInfo, _event.knockDamage, true));
            _event.attackInfo.playerOutOfOrderDamage += _knockDamage;
            _event.attackInfo.enemyHealthEnd -= _knockDamage;
            _event.didDamage = true;

            //Check for Berserker damage.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.attackInfo.enemyHealthEnd <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && _event.attackInfo.enemyHealthStart > _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
            {
                _event.attackInfo.enemyBaseDamageMod += Mathf.FloorToInt (_event.attackInfo.enemyBaseDamage * 0.5f);
            }
            return;
        }
        //If there is an enemy in that space, both enemies will take damage.
        if (_gridLevel.IsEnemy(_endCheckX, _endCheckY))
        {
            // Colliding with another enemy uses 80% of knockDamage, truncated by the int cast: 7
            // becomes 5.6, then 5. Only this enemy's loss is predicted, not the other enemy's.
            int _knockDamage = Mathf.Min(_event.attackInfo.enemyHealthEnd, GameManager.player.CalcDamage(_event.enemy, _event.attackInfo, (int) (_event.knockDamage*0.8f), true));
            _event.attackInfo.playerOutOfOrderDamage += _knockDamage;
            _event.attackInfo.enemyHealthEnd -= _knockDamage;
            _event.didDamage = true;
            
            //Check for Berserker damage.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.attackInfo.enemyHealthEnd <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && _event.attackInfo.enemyHealthStart > _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
            {
                _event.attackInfo.enemyBaseDamageMod += Mathf.FloorToInt (_event.attackInfo.enemyBaseDamage * 0.5f);
            }
        }
    }

    /// <summary>
    /// Uses the live player Health, not the predicted value in attackInfo. The retaliation block
    /// below runs whether or not this damage block did.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.player.Health > 0)
        {
            // The hit rotation is read before TakeDamage and is only used for the slice animation
            // below.
            Quaternion _surfaceNormal = _event.enemy.GetHitRotation(true);
            _event.enemy.TakeDamage(_event.damage);

            //Update the attack info object as well, even though the damage event object is being reused.
            _event.attackInfo.enemyHealthEnd = Mathf.Max(0, _event.attackInfo.enemyHealthEnd - _event.damage);

            // Unlike the simulated check, this only asks whether live health is now at or below
            // the threshold and the enemy is not yet enraged. The queued trigger event checks the
            // effects again before acting.
            if(_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.enemy.Health <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && !_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
            {
                //Trigger the enemy berserk rage.
                EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent(_event.enemy));
            }

            //Play hit sound
            int _soundEffect = 1;
            // The cast to float avoids integer division. Example: 3 damage against HealthMax 40
            // gives 0.075, below 0.1, so the soft sound plays and a positive delay grows by 0.2 to
            // 0.4 seconds.
            float _percentDamage = _event.damage / (float) _event.enemy.HealthMax;
            if (_percentDamage < 0.1f) //If its a low damage hit play a low damage sound
            {
                _soundEffect = 0;
                if (_event.delay > 0f) _event.delay += 0.2f + UnityEngine.Random.Range(0f, 0.2f); //Low damage attacks final hit to play later.
            }
            // All three conditions must hold: more than 75% of HealthMax in one hit, the enemy now
            // at zero or less, and more than 25 damage. For example 32 damage on HealthMax 40 that
            // kills qualifies.
            if (_percentDamage > 0.75f && _event.enemy.Health <= 0 && _event.damage > 25) //Killing blow from a high damage hit, play the hard version
            {
                _soundEffect = 2;
            }
            EventManager.AddEvent(new AudioPlayerHitEvent(_event.delay, _soundEffect));

            // Stores the delay after any low-damage extension above.
            _event.enemy.HitDelay = _event.delay;

            //Play the slice animation at the enemy location.
            EventManager.AddEvent(new AnimSliceEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _surfaceNormal, _event.delay, true, _event.attackInfo.playerStrikesFirst, _event.attackInfo.playerSlowStrike));

            // Despite the names, _playerPos holds the enemy's cell and _enemyPos the player's, so
            // the difference points from the player to the enemy.
            Vector2 _playerPos = new Vector2(_event.enemy.GridPosX, _event.enemy.GridPosY);
            Vector2 _enemyPos = new Vector2(_event.player.GridPosX, _event.player.GridPosY);

            // Vector2.Angle returns an unsigned angle of 0 to 180 degrees from straight up. The
            // sign is added below.
            float _playerAngle = Vector2.Angle(Vector2.up, _playerPos - _enemyPos);

            // The sign is -1 when the enemy is at or right of the player's column and +1 when
            // left. Example: enemy (5,4), player (4,4) gives 90 degrees times -1, which is -90.
            int _direction = -1;
            if (_event.enemy.GridPosX < _event.player.GridPosX)
            {
                _direction = -_direction;
            }

            //Play damage dealt animation.
            EventManager.AddEvent(new AnimTextFadeEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _playerAngle * _direction, "!#0.75,0,0#!" + _event.damage, _event.delay));

            //Check for poison effects.
            if (_event.player.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                //Poison the enemy
                EventManager.AddEventAtEndOfQueue(new EnemyPoisonEvent(_event.player, _event.enemy));
            }

            //Check for poison stacking effects.
            if (_event.player.Effects.CheckEffect(typeof(PoisonStackStrikeEffect)))
            {
                //Poison the enemy through poison stacks
                PoisonStackStrikeEffect _stackStrikeEffect = (PoisonStackStrikeEffect) _event.player.Effects.GetEffectInstance(typeof(PoisonStackStrikeEffect));
                // Stack count scales with player level, for example 2 stacks per strike at level 3
                // gives 6.
                EventManager.AddEventAtEndOfQueue(new EnemyPoisonStackEvent(_event.player, _event.enemy, _stackStrikeEffect.poisonStacks * _event.player.Level));
            }

            //Check for corrosion effects.
            if (_event.player.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                // Corrosion is applied directly to the enemy's effects on this hit, not through a
                // queued event.
                EventManager.AddEvent(new AnimCorrosionEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));
                _event.enemy.Effects.AddEffect(typeof(CorrodedEffect));
            }

            //Remove Consecrate on Berserk strike
            if (GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
                EventManager.AddEvent(new RemoveConsecrateEvent());
            
            //Remove Player Berserker
            if(_event.player.Effects.CheckEffect(typeof(PlayerBerserkEffect)))
                _event.player.Effects.RemoveEffect(typeof(PlayerBerserkEffect));
        }
        
        //Check if the enemy should retaliate. May be set to false due to Phalanx effect from the player.
        if (_event.allowRetaliation)
        {
            // Live retaliation requires live Health above zero. Enemy death protection is not
            // considered here, unlike the simulated melee path.
            if (_event.enemy.Health > 0)
            {
                //Calculate enemy damage
                int _damage = _event.enemy.CalcDamage(_event.attackInfo, -1);

                // Uses the same damage formula and delay as the simulated melee path, so predicted
                // and live retaliation line up.
                EventManager.AddEventAtEndOfQueue(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, _damage, false, 0.2f, _event.attackInfo));
            }
            else if (GameManager.player.Effects.CheckEffect(typeof(ReflexEffect)))
            {
                //Remove Player Reflex
                GameManager.player.Effects.RemoveEffect(typeof(ReflexEffect));
            }
        }
        else
        {
            //Refresh grid position
            EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
        }
    }

    public virtual void ProcessSimulatedGameEvent(PlayerDealSpellDamageEvent _event)
    {
        // Same gate as the simulated melee hit: player alive, protected, or attackCount above
        // zero.
        if (_event.attackInfo.playerHealthEnd > 0 || _event.attackInfo.playerDeathProtectionStacks > 0 || _event.attackInfo.attackCount > 0)
        {
            _event.attackInfo.enemyHealthEnd -= _event.damage;

            //Check for Berserker damage.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.attackInfo.enemyHealthEnd <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && _event.attackInfo.enemyHealthStart > _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
            {
                // Checked before the overkill clamp, so the predicted value may still be negative
                // here. A negative value still counts as at or below the threshold.
                _event.attackInfo.enemyBaseDamageMod += Mathf.FloorToInt (_event.attackInfo.enemyBaseDamage * 0.5f);
            }

            //Check for overkill
            if (_event.attackInfo.enemyHealthEnd < 0)
            {
                // Example: 3 predicted health against 10 spell damage gives -7, clamped to 0 here
                // and then raised to 1 by death protection below.
                _event.attackInfo.enemyHealthEnd = 0;
            }

            //Apply enemy death protection.
            if (_event.attackInfo.enemyDeathProtectionStacks > 0 && _event.attackInfo.enemyHealthEnd < 1)
            {
                // One protection stack is spent by decrementing the separate
                // enemyDeathProtectionStacksMod. enemyDeathProtectionStacks itself keeps its
                // value, and the simulated melee path applies no such protection.
                _event.attackInfo.enemyHealthEnd = 1;
                _event.attackInfo.enemyDeathProtectionStacksMod -= 1;
            }
        }
        
        //Check if the spell triggers a retaliation.
        if ((_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)) || (_event.player.Effects.CheckEffect(typeof(HeavyFireballEffect)) && !_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)))))
        {
            // A spell provokes a counterattack if the enemy has MagicRetaliation, or if the player
            // has HeavyFireball and the enemy is not slowed.
            if (_event.allowRetaliation)
            {
                // attackCount above zero allows a retaliation even when the enemy is predicted
                // dead, unlike the live spell path, which needs Health above zero.
                if (_event.attackInfo.enemyHealthEnd > 0 || _event.attackInfo.attackCount > 0)
                {
                    //Calculate enemy damage from half the base damage.
                    int _damage = _event.enemy.CalcDamage(_event.attackInfo, Mathf.CeilToInt(_event.attackInfo.enemyBaseDamage / 2f));

                    // Uses a 0.8 delay instead of the 0.2 used for melee retaliation. The live
                    // spell path uses the same value.
                    EnemyAttemptMeleeDamageEvent _enemyAttackEvent = new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, _damage, false, 0.8f, _event.attackInfo);
                    EventManager.AddSimulatedEvent(_enemyAttackEvent);
                }
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        //Apply damage to the enemy character
        _event.enemy.HitDelay = 0f;
        // HitDelay and NoLastHit are set before TakeDamage so that the damage call sees them.
        _event.enemy.NoLastHit = true; //Player spells shouldn't trigger enemy last hit attacks.
        _event.enemy.TakeDamage(_event.damage);

        if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.enemy.Health <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && !_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
            //Trigger the enemy berserk rage.
            EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent(_event.enemy));
        }

        //Check if a retaliation should occur.
        if ((_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)) || (_event.player.Effects.CheckEffect(typeof(HeavyFireballEffect)) && !_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)))))
        {
            //Enemy attacks player, only if it is still alive
            if (_event.allowRetaliation && _event.enemy.Health > 0)
            {
                int _damage = _event.enemy.CalcDamage(_event.attackInfo, Mathf.CeilToInt(_event.attackInfo.enemyBaseDamage / 2f));
                EventManager.AddEvent(new AnimRetaliateEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.2f));
                // Queued with AddEvent right after the retaliation animation, while melee
                // retaliation uses AddEventAtEndOfQueue.
                EventManager.AddEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, _damage, false, 0.8f, _event.attackInfo));
            }
        }

        //Refresh grid to update enemy details.
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessGameEvent(EnemyRemoveSlowEvent _event)
    {
        _event.enemy.Effects.RemoveEffect(typeof(SlowedEffect));
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        GridPos _checkGridPos = _event.gridPos;
        // A negative x means no target was given, so a teleport location is taken from the enemy's
        // own level.
        if (_checkGridPos.x < 0)
        {
            _checkGridPos = _event.enemy.ParentLevel.GetMonsterTeleportLocation();
        }
        // The chosen position is written back into the event so the bounds check and the later
        // steps use it.
        _event.gridPos = _checkGridPos;

        //Make sure the location is in bounds.
        if (!_event.enemy.ParentLevel.InBounds(_event.gridPos))
        {
            // An out-of-bounds target is abandoned and reported through a SaveStatEvent. The
            // bounds test uses the enemy's level, but the reported size is from the current grid.
            string _debugMessage = "Blink Grid position out of bounds: " + _event.gridPos.x + ", " + _event.gridPos.y;
            _debugMessage += "| Grid size = " + GameManager.gridManager.CurrentGrid.xBlocks + ", " + GameManager.gridManager.CurrentGrid.yBlocks;
            _debugMessage += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName;
            EventManager.AddEvent(new SaveStatEvent("Warning", _debugMessage));
            return;
        }
        
        //Make sure the player is close
        if (!_event.distantAllowed)
        {
            // Unless distant blinks are allowed, the enemy must be on the current grid and within
            // one cell of the player on both axes, diagonals included.
            if (_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid)
            {
                if (Math.Abs(_event.enemy.GridPosX - PlayerObject.GetPlayer().GridPosX) > 1 || Math.Abs(_event.enemy.GridPosY - PlayerObject.GetPlayer().GridPosY) > 1)
                {
                    return;
                }
            }
            else
            {
                //Player isn't on the same floor as the monster. Do nothing.
                return;
            }
        }
        
        //Check to see if the enemy is still alive
        if (_event.enemy.Health <= 0)
        {
            return;
        }

        //Check the location is still valid
        if (_event.enemy.ParentLevel.IsEnemy(_checkGridPos.x, _checkGridPos.y))
        {
            //Reroll to a new spot
            if (_event.enemy.ParentLevel.CountClearBlocks() > 0)
            {
                // A new blink event is queued for a random nearby clear cell and repeats every
                // check above. If the level reports no clear blocks, the blink does nothing.
                GridPos _newPos = _event.enemy.ParentLevel.GetRandomNearbyClearGridPos(_checkGridPos, false);
                EventManager.AddEvent(new EnemyBlinkEvent(_event.enemy, _newPos, _event.distantAllowed));
            }
        }
        else
        {
            // Two blink animations are queued, one at the old cell and one at the target, before
            // the enemy moves.
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.001f));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_checkGridPos.x, _checkGridPos.y), 0.001f));
            
            //Move the enemy
            _event.enemy.MoveTo(_checkGridPos.x, _checkGridPos.y);

            //Update mouse over and enemy information.
            EventManager.AddEvent(new RefreshMouseOverGridEvent());
        }
    }

    public virtual void ProcessGameEvent(EnemyBerserkTriggerEvent _event)
    {
        // The guard makes the rage a one-time change. Once BerserkerEffect is gone and the enraged
        // effect is present, any duplicate trigger event does nothing.
        if (!_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)) && _event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)))
        {
            //Increase damage per attack by half
            _event.enemy.Damage = Mathf.FloorToInt(_event.enemy.Damage * 1.5f);

            //Replace the Berserker effect with a Enraged effect
            BerserkerEffect _berserkEffect = (BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect));
            // The enraged effect is added before BerserkerEffect is removed so that
            // berserkPercentage can be carried over from the old instance.
            _event.enemy.Effects.AddEffectInstance(typeof(BerserkerEnragedEffect), new BerserkerEnragedEffect(_event.enemy.Effects, _berserkEffect.berserkPercentage));
            _event.enemy.Effects.RemoveEffect(typeof(BerserkerEffect));

            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));

            //Update grid and enemy information.
            EventManager.AddEvent(new RefreshMouseOverGridEvent());
        }
    }

    public virtual void ProcessGameEvent(EnemyRetreatEvent _event)
    {
        if (_event.enemy.Health <= 0)
        {
            return;
        }
        
        int _checkX = _event.targetX;
        int _checkY = _event.targetY;

        GridLevel _gridLevel = _event.enemy.ParentLevel;

        //Make sure the player is close for optimization
        if (Math.Abs(_event.enemy.GridPosX - GameManager.player.GridPosX) > 1 || Math.Abs(_event.enemy.GridPosY - GameManager.player.GridPosY) > 1)
        {
            return;
        }
        
        //Find a valid target location.
        if (!_gridLevel.CanRetreat(_event.enemy.GridPosX + _event.targetX, _event.enemy.GridPosY + _event.targetY))
        {
            // Searches the three cells in the target column, then the target row, for a spot the
            // level allows. A later passing candidate overwrites an earlier one. Example: enemy
            // (4,4), target (1,0), cell (5,4) blocked, (5,3) and (5,5) open: (1,-1) is taken
            // first, then replaced by (1,1), so the enemy ends at (5,5).
            bool _validPos = false;
            _checkX = 0;
            _checkY = 0;

            if (_event.targetX != 0)
            {
                for (int i = -1; i < 2; i++)
                {
                    if (_gridLevel.CanRetreat(_event.enemy.GridPosX + _event.targetX, _event.enemy.GridPosY + i))
                    {
                        if (!_validPos || Math.Abs(_event.targetY - i) <= 1)
                        {
                            _checkX = _event.targetX;
                            _checkY = i;
                            if (Math.Abs(_event.targetX - _checkX) <= 1 && Math.Abs(_event.targetY - _checkY) <= 1)
                            {
                                _validPos = true;
                            }
                        }
                    }   
                }
            }

            if (_event.targetY != 0)
            {
                for (int i = -1; i < 2; i++)
                {
                    if (_gridLevel.CanRetreat(_event.enemy.GridPosX + i, _event.enemy.GridPosY + _event.targetY))
                    {
                        if (!_validPos || Math.Abs(_event.targetX - i) <= 1)
                        {
                            _checkX = i;
                            _checkY = _event.targetY;
                            if (Math.Abs(_event.targetX - _checkX) <= 1 && Math.Abs(_event.targetY - _checkY) <= 1)
                            {
                                _validPos = true;
                            }    
                        }
                    }   
                }
            }

            // With no spot found yet, the enemy tries to sidestep across its intended axis,
            // checking offsets -1, 0 and 1 in turn. An offset of 0 tests its own cell and, if
            // allowed, leaves (0,0), meaning no move.
            if (_checkX == 0 && _checkY == 0)
            {
                if (_event.targetX == 0)
                {
                    for (int i = -1; i < 2; i++)
                    {
                        if (_gridLevel.CanRetreat(_event.enemy.GridPosX + i, _event.enemy.GridPosY))
                        {
                            _checkX = i;
                            _checkY = 0;
                            break;
                        }   
                    }	
                }

                if (_event.targetY == 0)
                {
                    for (int i = -1; i < 2; i++)
                    {
                        if (_gridLevel.CanRetreat(_event.enemy.GridPosX, _event.enemy.GridPosY + i))
                        {
                            _checkX = 0;
                            _checkY = i;
                            break;
                        }   
                    }	
                }
            }
        }

        //If a valid spot was found for the movement, move the enemy.
        if (_checkX != 0 || _checkY != 0)
        {
            //Move the enemy
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new GridPos(_event.enemy.GridPosX + _checkX, _event.enemy.GridPosY + _checkY), 0.01f));
            _event.enemy.MoveTo(_event.enemy.GridPosX + _checkX, _event.enemy.GridPosY + _checkY);
        }
        
        //Update grid and enemy information.
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // NoExperienceEffect suppresses only the XP event. EnemyDropHandler, registered for the
        // same event, spawns any drop item separately.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEvent(new EnemyXPDeathEvent(_event.player, _event.enemy));
        }

        _event.enemy.Kill();
        // The grid cell is cleared at the enemy's stored position after Kill. The same coordinates
        // are then used to regenerate the path.
        _event.enemy.ParentLevel.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);

        GameManager.interfaceManager.pathManager.GeneratePath(_event.enemy.GridPosX, _event.enemy.GridPosY);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        EventManager.AddEventAtEndOfQueue(new UIRefreshTabPanelsEvent());
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        _event.enemy.Kill();
        // Petrify kills and removes the enemy from the current grid, not from its ParentLevel, and
        // raises no XP event.
        GameManager.gridManager.CurrentGrid.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        // IsSubclassOf is false for PlantBase itself, so only types derived from it are excluded
        // from curing the player.
        if (_event.player.Effects.CheckEffect(typeof(CursedEffect)) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
        {
            EventManager.AddEvent(new PlayerCurseCureEvent(_event.player));
        }
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // NoExperienceEffect also suppresses the gold spawn from a petrified enemy.
            EventManager.AddEvent(new GoldSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 1));
        }

    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Checks live Health, whereas the simulated overload checked predicted health.
        if (_event.enemy.Health <= 0)
        {
            return;
        }

        //Knock back the target
        int _checkX = _event.enemy.GridPosX - _event.playerGridPos.x;
        int _checkY = _event.enemy.GridPosY - _event.playerGridPos.y;
        if (_checkX > 1) _checkX = 1;
        if (_checkX < -1) _checkX = -1;
        if (_checkY > 1) _checkY = 1;
        if (_checkY < -1) _checkY = -1;

        int _endCheckX = _event.enemy.GridPosX + _checkX;
        int _endCheckY = _event.enemy.GridPosY + _checkY;

        //Get the grid the knock back would occur in
        GridLevel _gridLevel = GameManager.gridManager.CurrentGrid;

        //Play animation
        EventManager.AddEvent(new AnimKnockBackEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));

        //Play sound effect
        EventManager.AddEvent(new AudioKnockBackEvent(0f));

        if (!_gridLevel.InBounds(new GridPos(_endCheckX, _endCheckY)))
        {
            return;
        }

        //If the space is occupied by a wall, break the wall and apply damage to the target
        if ((_gridLevel.GetGridFlags(new GridPos(_endCheckX, _endCheckY)) & GridFlags.Destructible) > 0)
        {
            // The wall is removed and the enemy moves into its cell, taking the full knock damage
            // without the cap used in the prediction.
            EventManager.AddEvent(new WallRemoveEvent(_gridLevel, new GridPos(_endCheckX, _endCheckY), _event.glyphKnock));
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new GridPos(_endCheckX, _endCheckY), 0.35f));
            EventManager.AddEvent(new AudioKnockBackHitEvent(0f, false));
            _event.enemy.MoveTo(_endCheckX, _endCheckY);

            _event.enemy.HitDelay = 0f;
            _event.enemy.NoLastHit = true;
            _event.enemy.TakeDamage(GameManager.player.CalcDamage(_event.enemy, _event.attackInfo, _event.knockDamage, true));
            _event.didDamage = true;

            //Check for Berserker damage.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.enemy.Health <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && !_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
            {
                //Trigger the enemy berserk rage.
                EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent(_event.enemy));
            }

            return;
        }
        //If an enemy exists in the space, apply damage to both enemies.
        if (_gridLevel.IsEnemy(_endCheckX, _endCheckY))
        {
            EnemyBase _otherEnemy = _gridLevel.GetEnemy(_endCheckX, _endCheckY);
            
            // The enemy being hit takes 80% of the knock damage, and so does the one it collides
            // with unless that enemy is a pacifist. The other enemy's damage is non-lethal and is
            // calculated for that enemy with the same attackInfo.
            if (!_otherEnemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                _otherEnemy.TakeNonLethalDamage(GameManager.player.CalcDamage(_otherEnemy, _event.attackInfo, (int)(_event.knockDamage*0.8f), true));
            }

            // In a collision neither enemy moves.
            _event.enemy.TakeDamage(GameManager.player.CalcDamage(_event.enemy, _event.attackInfo, (int)(_event.knockDamage*0.8f), true));
            _event.didDamage = true;

            //Play Sound Effect
            EventManager.AddEvent(new AudioKnockBackHitEvent(0f, true));

            //Update enemy information.
            EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));

            //Check for Berserker damage.
            if (_event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && _event.enemy.Health <= _event.enemy.HealthMax * ((BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && !_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
            {
                //Trigger the enemy berserk rage.
                EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent(_event.enemy));
            }
            return;
        }

        //If the space is empty, move the target there.
        if ((_gridLevel.GetGridFlags(new GridPos(_endCheckX, _endCheckY)) & GridFlags.Passable) > 0)
        {
            // The enemy moves only if the target cell is passable. The refresh and consecrate
            // removal below run whether or not it moved, but not after a wall or enemy collision.
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new GridPos(_endCheckX, _endCheckY), 0.35f));
            _event.enemy.MoveTo(_endCheckX, _endCheckY);
        }
        
        //Update grid and enemy information.
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
        //Destroy consecrate
        EventManager.AddEventAtEndOfQueue(new RemoveConsecrateEvent());
    }

    public virtual void ProcessGameEvent(PlayerKnockBackFailEvent _event)
    {
        // Applied whenever this event is handled, with no check for an existing resist effect.
        _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 25.0f, 100));
    }

    public virtual void ProcessGameEvent(EnemyPoisonEvent _event)
    {
        // The PoisonEnemyEffect check keeps a second EnemyPoisonHandler from being added to an
        // already poisoned enemy. Undead and dead enemies are skipped.
        if (!_event.enemy.Effects.CheckEffect(typeof(PoisonEnemyEffect)) && !_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)) && _event.enemy.Health > 0)
        {
            // The new handler is given the enemy's RegenHandler.
            EventManager.AddHandler(new EnemyPoisonHandler(_event.enemy, _event.enemy.RegenHandler));
            EventManager.AddEvent(new EnemyPoisonedEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessGameEvent(EnemyPoisonStackEvent _event)
    {
        // Unlike single poison, no existing-effect check is made here, so each strike adds a
        // PoisonStackEnemyEffect instance.
        if (!_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)) && _event.enemy.Health > 0)
        {
            //Poison normal enemies
            _event.enemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(_event.enemy.Effects, _event.poisonStacks, _event.enemy));
            _event.enemy.AddRegenHandler();
			EventManager.AddEvent(new AnimPoisonEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
			EventManager.AddEvent(new EnemyPoisonedEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessGameEvent(CodeOmegaEvent _event)
    {
        GridLevel _gridLevel = GameManager.gridManager.CurrentGrid;

        //Kill all the enemies on the floor.
        for (int x = 0; x < _gridLevel.xBlocks; x++)
        {
            for (int y = 0; y < _gridLevel.yBlocks; y++)
            {
                if (_gridLevel.IsEnemy(x, y))
                {
                    _gridLevel.GetEnemy(x, y).TakeDamage(10000);
                }
            }
        }
    }
}
