/*
 * Game event with no data. Constructing it only clears storeEvent.
 */
using UnityEngine;

public class AnimClearMouseEvent : GameEvent {

  public AnimClearMouseEvent() : base() {
    storeEvent = false;
  }
  
}
