using UnityEngine;

public class AnimFireballLoadEvent : GameEvent {
  /// <summary>
  /// Carries no data and is never stored.
  /// </summary>
  public AnimFireballLoadEvent() : base() {
    storeEvent = false;
  }
}
