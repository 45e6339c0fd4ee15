/*
 * Game event carrying an attack stat change amount, an optional delay and a bonus flag, with
 * storeEvent cleared.
 */
using UnityEngine;

public class AnimAttackStatUpdateEvent : GameEvent {

  public float delay;
  public int amount;
  public bool bonus;

  public AnimAttackStatUpdateEvent(int _amount, 
                                   float _delay = 0f,
                                   bool _bonus = false) : base() {
    delay = _delay;
    amount = _amount;
    bonus = _bonus;
    storeEvent = false;
  }    
}
