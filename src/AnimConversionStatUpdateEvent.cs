/*
 * Game event carrying a conversion stat amount and an optional delay, with storeEvent cleared.
 */
using UnityEngine;

public class AnimConversionStatUpdateEvent : GameEvent {

  public float delay;
  public int amount;

  public AnimConversionStatUpdateEvent(int _amount, float _delay = 0f) : base() {
    delay = _delay;
    amount = _amount;
    storeEvent = false;
  }    
}
