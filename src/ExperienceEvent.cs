using System;

/// <summary>
/// Event for gaining experience on dealing damage to an enemy.
/// </summary>
public class ExperienceEvent : GameEvent
{

    /// <summary>
    /// The player that hurt the enemy, and will receive the xp.
    /// </summary>
    public PlayerObject player;
    /// <summary>
    /// The enemy that died.
    /// </summary>
    public EnemyBase enemy;
    /// <summary>
    /// The experience that the player will receive.
    /// </summary>
    public int experience;
    /// <summary>
    /// The bonus experience that the player will receive.
    /// </summary>
    public int bonusExperience;

    /// <summary>
    /// Public constructor for the ExperienceEvent.
    /// </summary>
    /// <param name="_player">The player that hurt the enemy, and will receive the xp.</param>
    /// <param name="_enemy">The enemy that died.</param>
    /// <param name="_experience">The experience that the player will receive.</param>
    /// <param name="_bonusExperience">The bonus experience that the player will receive.</param>
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience, int _bonusExperience)
    {
        player = _player;
        experience = _experience;
        enemy = _enemy;
        bonusExperience = _bonusExperience;
    }

    /// <summary>
    /// Public constructor for the ExperienceEvent.
    /// </summary>
    /// <param name="_player">The player that hurt the enemy, and will receive the xp.</param>
    /// <param name="_enemy">The enemy that died.</param>
    /// <param name="_experience">The experience that the player will receive.</param>
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience)
    {
        player = _player;
        experience = _experience;
        enemy = _enemy;
        // This form grants no bonus experience.
        bonusExperience = 0;
    }

    /// <summary>
    /// Convert to a more human readable form.
    /// </summary>
    public override string ToString()
    {
        // Bonus experience is left out of this text.
        return base.ToString() + " Player earns " + experience + " xp.";
    }
}
