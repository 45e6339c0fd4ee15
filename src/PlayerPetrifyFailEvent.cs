/*
 * Cast failure event that also records which player and enemy a failed petrification involved.
 */
using UnityEngine;

public class PlayerPetrifyFailEvent : PlayerCastFailEvent
{
  public EnemyBase enemy;
  public PlayerObject player; 
  
  public PlayerPetrifyFailEvent(PlayerObject _player, EnemyBase _enemy)
    : base()
  {
    player = _player;
    enemy = _enemy;
  }
}
