/*
 * A MonoBehaviour that advances every registered root animation on each Update by Time.deltaTime.
 * Registrations and removals are buffered in static lists and only applied at the start of the
 * next Update. This lets animations add or remove themselves during Animate without changing the
 * list that is being iterated. The bulk commands store a single pending command that runs once
 * after the buffers are flushed.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationManager : MonoBehaviour {

  private static List<AnimBase> animations;
  private static List<AnimBase> addedAnimationBuffer;
  private static List<AnimBase> removedAnimationsBuffer;
  /// <summary>
  /// Holds only one pending command, so a later call before the next Update replaces an earlier
  /// one.
  /// </summary>
  private static AnimControl nextFrame = AnimControl.none;
	
	private void Awake () {
    // The static lists are only created here, in Awake.
    animations = new List<AnimBase>();
    addedAnimationBuffer = new List<AnimBase>();
    removedAnimationsBuffer = new List<AnimBase>();
	}
	
	private void Update () {
    UpdateAnimList();
    for(int i = 0; i < animations.Count; i++) {
      animations[i].Animate(Time.deltaTime);
    }
	}

  private void UpdateAnimList() {
    // Additions are applied before removals. AddAnim and RemoveAnim cancel each other, so one anim
    // is never in both buffers at once.
    for(int i = 0; i < addedAnimationBuffer.Count; i++) {
      animations.Add(addedAnimationBuffer[i]);
    }
    for(int i = 0; i < removedAnimationsBuffer.Count; i++) {
      animations.Remove(removedAnimationsBuffer[i]);
    }
    addedAnimationBuffer.Clear();
    removedAnimationsBuffer.Clear();
    // Each branch resets the command to none, so at most one command runs per Update.
    if(nextFrame == AnimControl.playAll) {
      for(int i = 0; i < animations.Count; i++) {
        animations[i].Play();
      }
      nextFrame = AnimControl.none;      
    }
    if(nextFrame == AnimControl.stopAll) {
      for(int i = 0; i < animations.Count; i++) {
        animations[i].Stop();
      }
      nextFrame = AnimControl.none;      
    }
    if(nextFrame == AnimControl.pauseAll) {
      for(int i = 0; i < animations.Count; i++) {
        animations[i].Pause();
      }
      nextFrame = AnimControl.none;      
    }
    if(nextFrame == AnimControl.killAll) {
      for(int i = 0; i < animations.Count; i++) {
        // Destroy only buffers a removal, so the list being iterated keeps its length until the
        // next Update.
        animations[i].Destroy();
      }
      nextFrame = AnimControl.none;      
    }
  }
	
	/// <summary>
	/// Adding an anim that is still waiting to be removed only cancels that removal.
	/// </summary>
	public static void AddAnim(AnimBase _newAnim) {
    if(removedAnimationsBuffer.Contains(_newAnim)) {
      removedAnimationsBuffer.Remove(_newAnim);
    }else if(addedAnimationBuffer != null) {
      addedAnimationBuffer.Add(_newAnim);
    }
	}
	
	/// <summary>
	/// Removing an anim that is still waiting to be added only cancels that addition.
	/// </summary>
	public static void RemoveAnim(AnimBase _anim) {
    if(addedAnimationBuffer.Contains(_anim)) {
      addedAnimationBuffer.Remove(_anim);
    } else if (removedAnimationsBuffer != null) {
      removedAnimationsBuffer.Add(_anim);    
    }
	}
	
	public static void PlayAll() {
    nextFrame = AnimControl.playAll;
	}
	
	public static void PauseAll() {
    nextFrame = AnimControl.pauseAll;
	}
	
	public static void StopAll() {
    nextFrame = AnimControl.stopAll;
	}
	
	public static void KillAll() {
    nextFrame = AnimControl.killAll;    
	}
	
}
