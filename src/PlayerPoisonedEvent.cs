/*
 * Event announcing that an enemy poisoned the player; it carries both and names itself in
 * ToString.
 */
using UnityEngine;

public class PlayerPoisonedEvent : GameEvent
{
  public PlayerObject player;
  public EnemyBase enemy;

  public PlayerPoisonedEvent(PlayerObject _player, EnemyBase _enemy)
    : base()
  {
    player = _player;
    enemy = _enemy;
  }

  public override string ToString()
  {
    return base.ToString() + " Player poisoned. ";
  }
}
