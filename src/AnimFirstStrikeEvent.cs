using UnityEngine;

public class AnimFirstStrikeEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  public AnimFirstStrikeEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
