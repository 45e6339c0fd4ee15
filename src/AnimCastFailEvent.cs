/*
 * Game event with a grid position and a delay that defaults to zero, and with storeEvent cleared.
 */
using UnityEngine;

public class AnimCastFailEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimCastFailEvent(GridPos _position, float _delay = 0f) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
