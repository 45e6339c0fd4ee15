using UnityEngine;

/// <summary>
/// Moves its own object from a start point toward either a fixed position or a tracked object,
/// easing in over timeToTarget seconds.
/// </summary>
public class AnimPosLerp : AnimBase {
	protected Vector3 startPos;
	protected Vector3 targetPos;
	protected DDGameObject targetAnchor;
	protected float timeToTarget;
	
	public AnimPosLerp(){
	}
	
	//returns a new AnimPosLerp
	public static AnimPosLerp CreateNew(Vector3 _startPos, Vector3 _targetPos, float _timeToTarget,bool _regWithManager) {
		
		//create a new object to add the script to
		GameObject obj = new GameObject();
		
		//add the script to the object
		AnimPosLerp anim = (AnimPosLerp)obj.AddComponent(typeof(AnimPosLerp));
		
		//set all the variables
		anim.startPos = _startPos;
		anim.targetPos = _targetPos;
		// A null anchor selects the fixed targetPos branch in Animate.
		anim.targetAnchor = null;
		anim.timeToTarget = _timeToTarget;
		anim.transform.position = _startPos;
		
		//register with the AnimationManager
		anim.RegWithManager(_regWithManager);
		
		//return the reference
		return anim;
	}

	//returns a new AnimPosLerp
	public static AnimPosLerp CreateNew(Vector3 _startPos, DDGameObject _targetObj, float _timeToTarget,bool _regWithManager) {
		
		//create a new object to add the script to
		GameObject obj = new GameObject();
		
		//add the script to the object
		AnimPosLerp anim = (AnimPosLerp)obj.AddComponent(typeof(AnimPosLerp));
		
		//set all the variables
		anim.startPos = _startPos;
		// targetPos is left unset here, so Animate must follow the anchor while it is non-null.
		anim.targetAnchor = _targetObj;
		anim.timeToTarget = _timeToTarget;
		anim.transform.position = _startPos;
		
		//register with the AnimationManager
		anim.RegWithManager(_regWithManager);
		
		//return the reference
		return anim;
	}

	public override float Animate(float _deltaTime) {
		float animDelta = base.Animate(_deltaTime);
		
		if (isPlaying && !isPaused && animDelta > 0) {
			currentTime += animDelta;
			
			
			if (targetAnchor != null) {
				// The lerp factor is currentTime/(3*timeToTarget), so it grows from 0 to 1/3 by
				// the end; at half time it closes 1/6 of the remaining gap. The half-unit offset
				// aims at the centre of the anchor's cell.
				transform.position = Vector3.Lerp(transform.position, targetAnchor.transform.position + new Vector3(0.5f,0.5f,0f), 1/(((timeToTarget*3)/currentTime))); 
			} else {
			transform.position = Vector3.Lerp(transform.position, targetPos, 1/(((timeToTarget*3)/currentTime))); 
			}
			
			// The animation ends on time, not on arrival, so the object may stop short of the
			// target.
			if (currentTime >= timeToTarget) {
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
	}
	
	//pauses the animation
	public override void Pause() {
		//stop the animation
		base.Pause();		
	}
}
