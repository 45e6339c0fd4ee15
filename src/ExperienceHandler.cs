/*
 * Turns enemy deaths and petrifications into experience, adds it to the player and drives
 * level-ups. An EnemyDeathEvent is priced into an ExperienceEvent. The ExperienceEvent handler
 * adds the amount and, once the threshold is reached, appends a LevelUpEvent to the end of the
 * queue and sets levelupPending. The LevelUpEvent raises stats and the threshold, then sends the
 * surplus back as a new ExperienceEvent, which can start the next level-up. nextLevelExperience is
 * the threshold these handlers share, and ChangeLevelNumberEvent reuses it. A separate simulated
 * path predicts kill experience without changing the player.
 */
using System;
using UnityEngine;

public class ExperienceHandler : GameEventHandler
{
    /// <summary>
    /// Threshold before any class discount. It starts at 5 and grows by 5 on each level-up, and the
    /// player's ExpNextLevel is derived from it.
    /// </summary>
    protected int nextLevelExperience;
    /// <summary>
    /// Set when a LevelUpEvent is queued and cleared when one is handled. While it is set,
    /// experience still accumulates but no second level-up is queued.
    /// </summary>
    protected bool levelupPending;

    public ExperienceHandler()
      : base(5)
    {
      this.nextLevelExperience = 5;
      // Only enemy deaths have a simulated handler. The other types are handled for real only.
      this.simulatedTypeList.Add(typeof (EnemyDeathEvent));
      this.typeList.Add(typeof (EnemyDeathEvent));
      this.typeList.Add(typeof (EnemyPetrifyEvent));
      this.typeList.Add(typeof (ExperienceEvent));
      this.typeList.Add(typeof (LevelUpEvent));
      this.typeList.Add(typeof (ChangeLevelNumberEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
      // Base experience equals the enemy's level.
      int _experience_1 = _event.enemy.Level;
      if (_experience_1 > _event.player.Level)
      {
        // Bonus for killing a stronger enemy. With enemy level 5 and player level 2, _num is 3 and
        // the result is 5 + 2 + 3*2 = 13. With a gap of 1 the bonus is just 2.
        int _num = _experience_1 - _event.player.Level;
        _experience_1 += 2 + _num * (_num - 1);
      }
      if (_event.player.Effects.CheckEffect(typeof (PetrifyExperienceEffect)))
      {
        // Adds half, rounded down, so 13 becomes 19. The petrify effect is used up only on an
        // enemy that can give experience, so the bonus carries over past a NoExperience kill.
        _experience_1 += (int) Math.Floor(_experience_1 / 2.0);
        if (!_event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)))
          _event.player.Effects.RemoveEffect(typeof (PetrifyExperienceEffect));
      }
      if (_event.player.Effects.CheckEffect(typeof (LearningEffect)))
      {
        LearningEffect _learningEffect = _event.player.Effects.GetEffectInstance(typeof (LearningEffect)) as LearningEffect;
        _experience_1 += _learningEffect.EffectCount;
      }
      if (_event.enemy.Effects.CheckEffect(typeof (SlowedEffect)))
        ++_experience_1;
      // The part of the reward above the enemy's own level is passed along as a separate figure.
      int _overkillExperience = _experience_1 - _event.enemy.Level;
      EventManager.AddEvent(new ExperienceEvent(_event.player, _event.enemy, _experience_1, _overkillExperience));
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
    {
      // Mirrors the real calculation but leaves the petrify effect in place. It then drops the
      // result for enemies that give no experience or will revive.
      int _remaingExperience = _event.enemy.Level;
      if (_remaingExperience > _event.player.Level)
      {
        int _extraLevels = _remaingExperience - _event.player.Level;
        _remaingExperience += 2 + _extraLevels * (_extraLevels - 1);
      }
      if (_event.player.Effects.CheckEffect(typeof (PetrifyExperienceEffect)))
        _remaingExperience += (int) Math.Floor(_remaingExperience / 2.0);
      if (_event.player.Effects.CheckEffect(typeof (LearningEffect)))
      {
        LearningEffect _learningEffect = _event.player.Effects.GetEffectInstance(typeof (LearningEffect)) as LearningEffect;
        _remaingExperience += _learningEffect.EffectCount;
      }
      if (_event.enemy.Effects.CheckEffect(typeof (SlowedEffect)))
        ++_remaingExperience;
      if (_event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)) || _event.enemy.Effects.CheckEffect(typeof (ReviveEffect)))
        return;
      // Accumulates on the event, so several simulated kills add up into one predicted total.
      _event.predictedExperience += _remaingExperience;
      EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, _event.enemy, _event.predictedExperience));
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
      // Petrifying arms the bonus that the next qualifying kill consumes. A slowed enemy that can
      // give experience also grants 1 point at once.
      _event.player.Effects.AddEffectInstance(typeof (PetrifyExperienceEffect), new PetrifyExperienceEffect(_event.player.Effects, 1));
      if (!_event.enemy.Effects.CheckEffect(typeof (SlowedEffect)) || _event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)))
        return;
      EventManager.AddEvent(new ExperienceEvent(_event.player, _event.enemy, 1, 1));
    }

    public virtual void ProcessGameEvent(ExperienceEvent _event)
    {
      // Enemy is null for level-up surplus and other sources, hence the guard.
      if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)))
        return;
      if (_event.player.Health <= 0)
        return;
      _event.player.Experience = _event.player.Experience + _event.experience;
      _event.player.TotalExperience = _event.player.TotalExperience + _event.experience;
      // Below the threshold, or with a level-up already queued, the experience simply stays
      // banked.
      if (_event.player.Experience < _event.player.ExpNextLevel || this.levelupPending)
        return;
      // Surplus example: Experience 12 with threshold 10 gives 2. TotalExperience drops by 2 here
      // because the LevelUpEvent re-adds those 2 through a new ExperienceEvent, which would
      // otherwise count them twice.
      int _num = _event.player.Experience - _event.player.ExpNextLevel;
      _event.player.Experience = 0;
      _event.player.TotalExperience = _event.player.TotalExperience - _num;
      EventManager.AddEventAtEndOfQueue(new LevelUpEvent(_event.player, _event.player.Level + 1, _num));
      this.levelupPending = true;
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
      if (_event.player.Health <= 0)
        return;
      // If the player is already at or above the target level, only the pending flag is cleared.
      if (_event.player.Level < _event.level)
      {
        PlayerObject _player = _event.player;
        // Below level 10, the level and stats rise: +5 damage and +10 plus HealthBonus max health.
        // At 10 or above, the level stays and a PrestigeLevelEffect is added instead, though the
        // threshold still grows.
        if (_player.Level < 10)
        {
          ++_player.Level;
          _player.BaseDamage = _player.BaseDamage + 5;
          _player.HealthMax = _player.HealthMax + 10 + _player.HealthBonus;
        }
        else
          _player.Effects.AddEffect(typeof (PrestigeLevelEffect));
        // Threshold example: 5 becomes 10, and a Fighter gets 10 - 1.0 = 9. At 15 a Fighter needs
        // floor(13.5) = 13.
        this.nextLevelExperience += 5;
        _player.ExpNextLevel = this.nextLevelExperience;
        if (_player.Class.GetType() == typeof (ClassFighter))
          _player.ExpNextLevel = Mathf.FloorToInt(_player.ExpNextLevel - _player.ExpNextLevel * 0.1f);
        // Levelling up cures poison and mana burn, fully regenerates, and plays the level-up
        // animation and sound.
        if (_event.player.Effects.CheckEffect(typeof (PoisonPlayerEffect)))
          EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player, CureTypeEnum.LevelUp));
        EventManager.AddEvent(new PlayerManaBurnCureEvent(_event.player));
        EventManager.AddEvent(new PlayerFullRegenEvent(_player));
        EventManager.AddEvent(new AnimLevelUpEvent(_player.GridPosX, _player.GridPosY, 0.1f));
        EventManager.AddEvent(new AudioLevelUpEvent(0.0f));
        // Carried-over surplus comes back with no enemy, so it goes through the normal threshold
        // check.
        EventManager.AddEvent(new ExperienceEvent(_player, null, _event.extraExperience));
        EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
      }
      this.levelupPending = false;
    }

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
      // Sets the level directly, with no stat changes. The threshold is taken from the current
      // nextLevelExperience with the same Fighter discount.
      _event.player.Level = _event.level;
      _event.player.ExpNextLevel = this.nextLevelExperience;
      if (_event.player.Class.GetType() == typeof (ClassFighter))
        _event.player.ExpNextLevel = Mathf.FloorToInt(_event.player.ExpNextLevel - _event.player.ExpNextLevel * 0.1f);
      // A zero-point event reruns the threshold check against the new ExpNextLevel.
      EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    }
}
