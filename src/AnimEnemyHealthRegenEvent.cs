/*
 * Game event carrying an enemy, its grid position, the amount of health regenerated, a poisoned
 * flag and a delay. Its constructor clears storeEvent.
 */
using UnityEngine;

public class AnimEnemyHealthRegenEvent : GameEvent {

  public GridPos enemyPos;
  public int healthRegened;
  public bool poisoned;
  public float delay;  
  public EnemyBase enemy;
  
  public AnimEnemyHealthRegenEvent(EnemyBase _enemy, 
                                   GridPos _enemyPos,
                                   int _healthRegened,
                                   bool _poisoned, 
                                   float _delay) : base() {
    enemy = _enemy;
    delay = _delay;
    enemyPos = _enemyPos;
    poisoned = _poisoned;
    healthRegened = _healthRegened;
    storeEvent = false;
  }
}
