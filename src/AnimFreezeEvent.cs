using UnityEngine;

public class AnimFreezeEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimFreezeEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
