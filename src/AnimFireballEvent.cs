using UnityEngine;

public class AnimFireballEvent : GameEvent {
  public GridPos position;
  public float delay;
  
  /// <summary>
  /// Fireball effect at a grid position, played after delay.
  /// </summary>
  public AnimFireballEvent(GridPos _position, float _delay) : base() {
    delay = _delay;
    position = _position;
    storeEvent = false;
  }
}
