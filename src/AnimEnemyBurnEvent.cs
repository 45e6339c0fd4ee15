/*
 * Game event carrying an enemy, its grid position, a damaged flag and an optional delay, with
 * storeEvent cleared on construction.
 */
using UnityEngine;

public class AnimEnemyBurnEvent : GameEvent {

  public GridPos enemyPos;
  public bool damaged;
  public float delay;  
  public EnemyBase enemy;
  
  public AnimEnemyBurnEvent(EnemyBase _enemy, 
                                  GridPos _enemyPos, 
                                  bool _damaged, 
                                  float _delay = 0f) : base() {
    enemy = _enemy;
    delay = _delay;
    enemyPos = _enemyPos;
    damaged = _damaged;
    storeEvent = false;
  }
}
