using UnityEngine;

/// <summary>
/// Adds a sine offset along sinVector to the object's local position, on top of whatever else moves
/// it.
/// </summary>
internal class AnimSinMove : AnimBase {
	public Vector3 sinVector;
	public float timeToLive;
	public float timeAlive;
	public float timeFactor;
	public float sinOutput;
	public float sinOffset;
	
	public AnimSinMove(){
	}

	public float TimeToLive {
		get {
			return timeToLive;
		}
		set {
			timeToLive = value;
		}
	}
	
	/// <summary>
	/// The object lives until AnimEnds; timeToLive starts at the sentinel -1000, which means
	/// forever.
	/// </summary>
	public static AnimSinMove CreateNew(Vector3 _sinVector, float _timeFactor, float _sinOffset, bool _regWithManager) {
		
		//create a new object to add the script to
		GameObject obj = new GameObject();
		
		//set the name for debug
		obj.name = "AnimatedSinMovementObject";
		
		//add the script to the object
		AnimSinMove anim = (AnimSinMove)obj.AddComponent(typeof(AnimSinMove));
		
		anim.name = "AnimatedSinMovementObject";
		
		//register with the AnimationManager
		anim.RegWithManager(_regWithManager);
		
		// Set after registering, so the manager sees the flag only from the next tick on.
		anim.waitsForChildren = true;
		
		anim.hasEnded = false;
		
		//set the forever time to live
		anim.timeToLive = -1000;
		
		//set the time alive to 0
		anim.timeAlive = 0;
		
		//the factor by which to reduce the position
		anim.sinVector = _sinVector;
		
		//the factor by which to multiply the time alive to match the sin wave
		anim.timeFactor = _timeFactor;
		
		//the offset to add to the time, to offset the sin wave
		anim.sinOffset = _sinOffset;
		
		//the output of the Sin 
		anim.sinOutput = 0;

		//return the reference
		return anim;
	}

	//animation loop
	public override float Animate(float _deltaTime) {
		
		float animDelta = base.Animate(_deltaTime);
		
		//increase the time alive
		timeAlive += animDelta;
		
		//store the position
		Vector3 tempPos = transform.localPosition;
		
		//subtract the old component
		tempPos -= sinVector * sinOutput;
		
		//calculate the new output
		sinOutput = Mathf.Sin(timeAlive * timeFactor + sinOffset);
		
		//add new component to the position
		tempPos += sinVector * sinOutput;
		
		//set the new position position
		transform.localPosition = tempPos;
		
		//code to set a time to live
		if (timeToLive > -1000) {
			//if the time alive is greater or equal to the time to live, end the animation
			if (timeAlive >= timeToLive) {
				AnimEnds();
			}
		}
		
		return animDelta;
	}
}
