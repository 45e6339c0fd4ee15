using UnityEngine;

/// <summary>
/// Plays an animation clip loaded from Resources and ends when the legacy Animation component stops
/// playing it.
/// </summary>
public class AnimTransform : AnimBase {
	private AnimationClip animClip;
	private bool started;

	public AnimTransform(){
	}

	//returns a new AnimTransform
	public static AnimTransform CreateNew(string _animClipPath, bool _loops, bool _startsVisible, bool _regWithManager) {
		
		//create animation clip
		AnimationClip animClip = (AnimationClip)Resources.Load(_animClipPath);
		
		//create a new object to add the script to
		GameObject obj = new GameObject();
		
		//add the script to the object
		AnimTransform anim = (AnimTransform)obj.AddComponent(typeof(AnimTransform));
		
		//add an animation component to the object
		obj.AddComponent(typeof(Animation));
		
		//add the animation clip to the scene
		obj.animation.AddClip(animClip, animClip.name);
		
		//store
		anim.animClip = animClip;
		// The clip starts on the first playing Animate tick, not at creation.
		anim.started = false;
		anim.name = "AnimTransform_"+_animClipPath;
		anim.Loops = _loops;
		anim.Visible = _startsVisible;
		
		//register with the AnimationManager
		anim.RegWithManager(_regWithManager);
		// Set after registering, so the manager sees the flag only from the next tick on.
		anim.waitsForChildren = true;
		
		//return the reference
		return anim;
	}
	
	public override float Animate(float _deltaTime) {
		float animDelta = base.Animate(_deltaTime);
		
		
			if (isPlaying && !isPaused && animDelta > 0) {
			
			if (!started) {
				//play the Unity animation
				animation.Play(animClip.name);
	
				//set started to true
				started = true;
			}
			
			//if the animation has started and has ended, then end this animation
			if (started && !animation.isPlaying) {
					//stop animating
					AnimEnds();
			}
		}
		return animDelta;
	}
	
	//plays the animation after a delay
	public override void Play(float _delay, bool _recurseToChildren) {

		base.Play(_delay, _recurseToChildren);

	}

	//plays the animation
	public override void Play() {

		base.Play();

	}

	//stops the animation
	public override void Stop() {
		//stop the animation
		base.Stop();
		
		//kill the Unity animation
		animation.Stop(animClip.name);
		
		//reset the started boolean
		started = false;
	}
	
	//pauses the animation
	public override void Pause() {
		//stop the animation
		base.Pause();		
		
		//kill the Unity animation
		animation.Stop(animClip.name);
		
		//reset the started boolean
		started = false;
	}
}
