/*
 * Game event carrying a grid position and a delay, with storeEvent cleared on construction.
 */
using UnityEngine;

public class AnimConcealEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimConcealEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
