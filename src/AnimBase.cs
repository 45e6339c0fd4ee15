/*
 * Builds a tree of timed animation nodes that is driven by Animate calls once per frame. Only root
 * nodes are registered with AnimationManager, which passes them each frame's delta. Each node
 * first uses up its own delay and then hands the remaining time to its children. When a
 * non-looping root ends, it can wait until nothing in its subtree is still running. It then starts
 * its queued follow-up animations, posts its queued events and destroys itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AnimBase : DDGameObject {
	
  protected float currentTime;
  protected float remainingDelay;
  protected bool isPaused;
  protected bool isPlaying;
  protected bool loops;
  protected bool hasEnded;  
	protected AnimBase parent;
  protected List<AnimBase>firingAnims;
  public List<AnimBase>childAnims;
  protected List<Type> firingEvents;
  protected List<object[]> firingEventArgs;
  /// <summary>
  /// When true, a root only finishes once ChildrenArePlaying reports that no node in its subtree is
  /// still running.
  /// </summary>
  protected bool waitsForChildren = true;

  public bool Loops {
    set {
      loops = value;
    }
    get {
      return loops;
    }
  }
	
	public static AnimBase CreateNew(bool _regWithManager = true) {
    GameObject newGameObject = new GameObject();
    AnimBase newAnimBase = (AnimBase)newGameObject.AddComponent(typeof(AnimBase));
    newAnimBase.name = "AnimatedObject_";
    newAnimBase.RegWithManager(_regWithManager);
    newAnimBase.waitsForChildren = true;
    // A plain container node has no timing of its own, so it counts as ended from the start and
    // finishes as soon as its subtree does.
    newAnimBase.hasEnded = true;
    return newAnimBase;
	}
	
	protected override void SetupDDGameObject() {
    base.SetupDDGameObject();
    currentTime = 0;
    childAnims = new List<AnimBase>();
    firingAnims = new List<AnimBase>();
    firingEvents = new List<Type>();
    firingEventArgs = new List<object[]>();
    isPlaying = false;
    isPaused = false;
	}
	
	protected void RegWithManager(bool _regWithManager) {
    if(_regWithManager) {
      // Only roots are ticked by the manager. Children are driven through their parent's Animate,
      // so registering them too would advance them twice per frame.
      if(parent == null) {    
        AnimationManager.AddAnim(this);                
      }
    } else {
      AnimationManager.RemoveAnim(this);
    }
	}
	
	/// <summary>
	/// Example: with remainingDelay 0.5, a delta of 0.2 leaves a delay of 0.3 and a localTime of 0.
	/// A following delta of 0.4 gives a localTime of 0.1 and a delay of 0. A delta exactly equal to
	/// the remaining delay gives a localTime of 0.
	/// </summary>
	public virtual float Animate(float _deltaTime) {

    float localTime = _deltaTime;
    if(remainingDelay > _deltaTime) {
      remainingDelay -= _deltaTime;
      localTime = 0;
    } else {
      localTime -= remainingDelay;
      remainingDelay = 0;
    }
    foreach (AnimBase childAnim in childAnims) {
      childAnim.Animate(localTime);
    }
    // This check runs on every frame for an ended root, so a waiting root keeps retrying AnimEnds
    // until its children finish.
    if(parent == null && hasEnded) {
      AnimEnds();
    }
    return localTime;
	}
  
  /// <summary>
  /// Returns true if this node or any of its descendants has not ended. AnimEnds sets hasEnded
  /// before it calls this, so only the descendants decide the result there.
  /// </summary>
  private bool ChildrenArePlaying() {
    bool playing = !hasEnded;
    foreach (AnimBase childAnim in childAnims) {
      if(childAnim.ChildrenArePlaying()) {
        playing = true;
      }
    }
    return playing;
  }
	
	public virtual void SetDelay(float _delay, bool _recurseToChildren) {
    // The delay accumulates, so calls of 0.5 and then 0.3 leave a delay of 0.8.
    remainingDelay += _delay;
    if(_recurseToChildren) {
      foreach (AnimBase childAnim in childAnims) {
        childAnim.SetDelay(_delay, true);
      }
    }
	}
	
	public virtual void Play(float _delay, bool _recurseToChildren = true) {
    SetDelay(_delay, _recurseToChildren);
    isPlaying = true;
    isPaused = false;
    // Children get the argument-less Play because any recursive delay was already added by
    // SetDelay.
    foreach (AnimBase childAnim in childAnims) {
      childAnim.Play();
    }
	}
	
	public virtual void Play() {
    isPlaying = true;
    isPaused = false;
    foreach (AnimBase childAnim in childAnims) {
      childAnim.Play();
    }
	}
	
	public virtual void Stop() {
    isPlaying = false;
    foreach (AnimBase childAnim in childAnims) {
      childAnim.Stop();
    }
	}
	
 	public virtual void Pause() {
    isPaused = true;
    foreach (AnimBase childAnim in childAnims) {
      childAnim.Pause();
    }
	}
	
	protected virtual void AnimEnds() {
    if(Loops) {
      // Looping restarts through Stop followed by Play. Subclasses reset their progress in Stop.
      Stop();
      Play();
    } else {
      // A child only records that it has ended. Its root notices this through ChildrenArePlaying.
      hasEnded = true;
      if(parent == null) { 
        if(waitsForChildren) {
          if(!ChildrenArePlaying()) {      
            FireEndAnimations();
            FireEvents();        
            Destroy();
          }
        } else {
          FireEndAnimations();          
          FireEvents();
          Destroy();
        }
      }
    }
  }
  
  /// <summary>
  /// Each follow-up is first detached from this node, so that destroying this node leaves it alone
  /// and it is a root again, then registered and played.
  /// </summary>
  protected void FireEndAnimations() {
    foreach (AnimBase anim in firingAnims) {
      if(GetChildren.Contains(anim)) {
        RemoveChild(anim);
      }
      if(childAnims.Contains(anim)) {
        RemoveAnimChild(anim);
      }
      anim.RegWithManager(true);
      anim.Play();
    }
    // Cleared so that a later AnimEnds on this node cannot start the same follow-ups again.
    firingAnims.Clear();
  }

	public override void Destroy() {
		// Deregisters whether or not this node has a parent.
		RegWithManager(false);
    base.Destroy();
	}
	
	public virtual void AddChildAnim(AnimBase _child) {
    _child.parent = this;
    // Removes the child from the manager so that only this parent advances it from now on.
    _child.RegWithManager(false);
    childAnims.Add(_child);
    AddChild(_child);
	}
	
	public virtual void RemoveAnimChild(AnimBase _child) {
    // Does not re-register the child. FireEndAnimations does that itself after detaching a
    // follow-up.
    _child.parent = null;
    childAnims.Remove(_child);
    RemoveChild(_child);
	}
	
  public virtual void AddEndFiringAnim(AnimBase _anim) {
    firingAnims.Add(_anim);
  }
  
  public virtual void RemoveEndFiringAnim(AnimBase _anim) {
    firingAnims.Remove(_anim);
  }
  
  /// <summary>
  /// firingEvents and firingEventArgs are parallel lists, so the arguments at index i are used to
  /// build the event type at index i.
  /// </summary>
  public virtual void AddEndEvent(Type _eventType, object[] _args) {
    firingEvents.Add(_eventType);
    firingEventArgs.Add(_args);
  }
  
  private void FireEvents() {
    for(int i = 0; i < firingEvents.Count; i++) {
      // Each stored type is built with its stored arguments and queued with EventManager. The
      // lists are left as they are, and AnimEnds destroys the node right after this.
      GameEvent storedEvent = (GameEvent)InstanceBuilder.Build(firingEvents[i], firingEventArgs[i]);
      EventManager.AddEvent(storedEvent);
    }
  }
	
}
