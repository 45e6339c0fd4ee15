/*
 * Replaces the standard AttackHandler and also applies the damage carried by EnemyDeathGazeEvent.
 * For a player with DeathGazeStrikeEffect_player, an attack on an enemy at or below the gaze
 * health percentage first deals the player's base damage; a surviving enemy then takes the normal
 * attack, while a killed one triggers life steal here. The simulated path mirrors this on the
 * attackInfo health figures, and without the effect both paths defer to the base handler.
 */
using UnityEngine;

public class GorgonAttackHandler : AttackHandler
{
    public GorgonAttackHandler()
        : base()
    {
        typeList.Add(typeof(EnemyDeathGazeEvent));
    }


    /// <summary>
    /// Unregisters the existing AttackHandler before the base hook so the two handlers do not both
    /// process attacks.
    /// </summary>
    public override void PreAdditionHook()
    {
        GameEventHandler deprecatedHandler = EventManager.GetHandlerByType(typeof(AttackHandler));
        EventManager.RemoveHandler(deprecatedHandler);
        base.PreAdditionHook();
    }


    public virtual void ProcessGameEvent(EnemyDeathGazeEvent _event)
    {
        _event.enemy.TakeDamage(_event.damage);
    }

    public override void ProcessGameEvent(AttackEvent _event)
    {
        DeathGazeStrikeEffect_player deathGazeEffect = (DeathGazeStrikeEffect_player)_event.player.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect_player));
        if (deathGazeEffect == null)
        {
            base.ProcessGameEvent(_event);
        }
        else
        {
            // Health percentage as float, e.g. 30 of 120 gives 25, which triggers for a gaze
            // percentage of 25 or more.
            if ((_event.enemy.Health / (float)_event.enemy.HealthMax * 100f) <= deathGazeEffect.deathGazePercentage)
            {
                _event.enemy.TakeDamage(_event.player.BaseDamage);
            }
            // A dead enemy skips the normal attack; life steal then runs only if the player is
            // alive, has PlayerLifeStealEffect and the enemy is not bloodless.
            if (_event.enemy.Health > 0)
            {
                base.ProcessGameEvent(_event);
            }

            else if (_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)) && _event.player.Health>0 && !(_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect))))
            {
                PlayerLifeStealEffect pLifeStealEffect = (PlayerLifeStealEffect)_event.player.Effects.GetEffectInstance(typeof(PlayerLifeStealEffect));

                if (_event.player.Effects.CheckEffect(typeof(BloodPowerEffect)))
                {
                    // With BloodPowerEffect the steal restores mana instead; e.g. amount 3 doubled
                    // to 6 at level 4 with BaseDamage 20: 20 < 24, so it becomes 20 / 4 = 5.
                    int modifedLifeStealAmount = pLifeStealEffect.lifeStealAmount;
                    if (_event.enemy.Level < _event.player.Level)
                        modifedLifeStealAmount *= 2;


                    if (_event.player.BaseDamage < modifedLifeStealAmount * _event.player.Level)
                        modifedLifeStealAmount = (int)Mathf.Round(_event.player.BaseDamage / _event.player.Level);

                    // always steal at least 1 mana
                    if (modifedLifeStealAmount <= 0 && _event.player.BaseDamage > 0)
                        modifedLifeStealAmount = 1;

                    _event.player.AddMana(modifedLifeStealAmount);
                }
                else
                {
                    // normally steal the player level times the stealAmount
                    int modifiedLifeStealAmount = pLifeStealEffect.lifeStealAmount * _event.player.Level;
                    if (_event.enemy.Level < _event.player.Level)
                        modifiedLifeStealAmount *= 2;

                    // can't steal more than the damage you just did
                    if (modifiedLifeStealAmount > _event.player.BaseDamage)
                        modifiedLifeStealAmount = _event.player.BaseDamage;

                    // E.g. amount 2 at level 5 gives 10, doubled to 20 against a lower-level
                    // enemy, then capped to a BaseDamage of 15.
                    _event.player.AddHealth(modifiedLifeStealAmount);
                }
                EventManager.AddEvent(new AudioLifestealEvent());
                EventManager.AddEvent(new PlayerLifeStealEvent(_event.player, _event.enemy));
            }
        }
    }

    public override void ProcessSimulatedGameEvent(AttackEvent _event)
    {
        DeathGazeStrikeEffect_player deathGazeEffect = (DeathGazeStrikeEffect_player)_event.player.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect_player));
        int damage = 0;
        int inefficientDmg = 0;
        int deathGazeDmg = 0;
        damage = 0;

        if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(_event.player, _event.enemy));
        }
        else
        {
            if (deathGazeEffect != null)
            {
                // Unlike the real path, this check uses the enemy health at the start of the
                // attack recorded in attackInfo.
                if ((_event.attackInfo.enemyHealthStart / (float)_event.enemy.HealthMax * 100f) <= deathGazeEffect.deathGazePercentage)
                {
                    damage = _event.player.BaseDamage;
                }
            }

            // If the gaze damage leaves the enemy alive, it is taken off the predicted end health
            // and counted as out-of-order player damage before the base simulation runs.
            if ((_event.attackInfo.enemyHealthEnd - damage) > 0)
            {
                _event.attackInfo.enemyHealthEnd = Mathf.Max(0, _event.attackInfo.enemyHealthEnd - damage);
                _event.attackInfo.playerOutOfOrderDamage += damage;
                base.ProcessSimulatedGameEvent(_event);

            }
            else
            {
                // player killed enemy, fire an attackDamageEvent equal to the deltaHP for display
                PlayerDealMeleeDamageEvent pDDobj = new PlayerDealMeleeDamageEvent(_event.player, _event.enemy, damage, true, 0, _event.attackInfo);
                EventManager.AddSimulatedEvent(pDDobj);
            }
        }
    }
}
