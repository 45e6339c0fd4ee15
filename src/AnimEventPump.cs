/*
 * Repeatedly posts new events of one type while it is playing, once every fireTime seconds with an
 * optional random offset. Each event is built by a constructor found through reflection from the
 * runtime types of the stored arguments. Animate accumulates play time and fires as many events as
 * fit into it. A positive TimeToLive ends the pump after that much play time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public class AnimEventPump : AnimBase {

  protected float timeToLive;
  protected float fireTime;
  protected float accumulator;
  protected float fireTimeVariation;
  protected float randomFireTime;
  protected object[] args;
  protected List<Type> paramTypes;
  protected ConstructorInfo ctor;
  protected Type eventType;

  public float TimeToLive {
    set {
      timeToLive = value;
    } get {
      return timeToLive;
    }
  }

  public float FireTimeVariation {
    set {
      // The cap keeps each interval positive. For example, with fireTime 0.5 a value of 1 becomes
      // 0.499, so the shortest interval is 0.001 and the firing loop cannot stall. The first
      // random offset is drawn right away.
      fireTimeVariation = Mathf.Min (value, fireTime - 0.001f);
      randomFireTime = UnityEngine.Random.Range (-fireTimeVariation, fireTimeVariation);
    } get {
      return fireTimeVariation;
    }
  }

  public AnimEventPump() {
  }
  
  public static AnimEventPump CreateNew(Type _eventType, 
                                        object[] _args, 
                                        float _fireTime,
                                        bool _regWithManager) {
    GameObject newGameObject = new GameObject();
    newGameObject.name = "GeneralAnimatedObject";
    AnimEventPump newAnimEventPump = (AnimEventPump)newGameObject.AddComponent(typeof(AnimEventPump));
    newAnimEventPump.name = "AnimatedEventPump";
    newAnimEventPump.RegWithManager(_regWithManager);
    newAnimEventPump.waitsForChildren = true;
    newAnimEventPump.hasEnded = false;
    newAnimEventPump.eventType = _eventType;
    newAnimEventPump.args = _args;
    newAnimEventPump.fireTime = _fireTime;
    // The end check needs a value above zero, so this default keeps the pump running until
    // TimeToLive is set.
    newAnimEventPump.timeToLive = -1000;
    newAnimEventPump.fireTimeVariation = 0;
    newAnimEventPump.paramTypes = new List<Type>();
    // The constructor is matched against the runtime type of each argument, so a null element
    // throws here.
    foreach (object o in newAnimEventPump.args) {
      newAnimEventPump.paramTypes.Add(o.GetType());
    }
    newAnimEventPump.ctor = newAnimEventPump.eventType.GetConstructor(newAnimEventPump.paramTypes.ToArray());
    return newAnimEventPump;
  }

  public override float Animate(float _deltaTime) {
    float localTime = base.Animate(_deltaTime);
    if(!isPaused && isPlaying) {
      accumulator += localTime;
      currentTime += localTime;
      float eventTime = 0;
      while(accumulator >= fireTime + randomFireTime) {
        // A leading float argument is overwritten with the offset of this event within the frame.
        // Example: with fireTime 0.1 and an accumulator of 0.25, two events fire with values 0 and
        // 0.1, and 0.05 carries over. The shared args array is changed in place.
        if(paramTypes.Count > 0 && paramTypes[0] == typeof(float)) {
          args[0] = eventTime;
        }        
        GameEvent newEvent = (GameEvent)ctor.Invoke(args);
        EventManager.AddEvent(newEvent);
        accumulator -= (fireTime + randomFireTime);
        eventTime += (fireTime + randomFireTime);
        // A new random offset is drawn per event only when variation is in use. Otherwise the
        // offset stays at its last value.
        if(fireTimeVariation > 0) {
          randomFireTime = UnityEngine.Random.Range(-fireTimeVariation, fireTimeVariation);
        }
      }
    }
    if(timeToLive > 0 && currentTime >= timeToLive) {
      AnimEnds();
    }
    return localTime;
  }

}
