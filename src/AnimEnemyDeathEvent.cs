/*
 * Game event carrying an enemy, a player, a grid position, a damage fraction and a delay. Its
 * constructor clears storeEvent.
 */
using UnityEngine;

public class AnimEnemyDeathEvent : GameEvent {
  public EnemyBase enemy;
  public PlayerObject player;
  public GridPos position;
  public float delay;
  public float damageFraction;
  
  public AnimEnemyDeathEvent(EnemyBase _enemy, 
                             PlayerObject _player,
                             GridPos _position,
                             float _damageFraction,
                             float _delay) : base() {
    delay = _delay;
    enemy = _enemy;
    player = _player;
    position = _position;
    damageFraction = _damageFraction;
    storeEvent = false;
  }
}
