/*
 * Game event carrying a world start position and a world end position, with no delay, and
 * storeEvent cleared on construction.
 */
using UnityEngine;

public class AnimConversionTrailEvent : GameEvent {

  public Vector3 positionFrom;
  public Vector3 positionTo;
  
  public AnimConversionTrailEvent(Vector3 _positionFrom, 
                                 Vector3 _positionTo) : base() {                                   
    positionFrom = _positionFrom;
    positionTo = _positionTo;
    storeEvent = false;
  }    
}
