/*
 * Game event carrying a grid position and a delay, with storeEvent cleared on construction.
 */
using UnityEngine;

public class AnimBossKillEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimBossKillEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
