/*
 * Event carrying the petrified player and the enemy responsible; ToString appends a fixed note to
 * the base text.
 */
using UnityEngine;

public class PlayerPetrificationEvent : GameEvent
{
  public PlayerObject player;
  public EnemyBase enemy;

  public PlayerPetrificationEvent(PlayerObject _player, EnemyBase _enemy)
    : base()
  {
    player = _player;
    enemy = _enemy;
  }

  public override string ToString()
  {
    return base.ToString() + " Player petrified! ";
  }
}  
