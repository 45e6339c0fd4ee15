/*
 * Game event holding a grid position and a delay, and constructed with storeEvent set false.
 */
using UnityEngine;

public class AnimBloodPowerOnEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimBloodPowerOnEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
