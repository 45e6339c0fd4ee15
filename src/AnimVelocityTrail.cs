using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A steering trail: accelerates toward a destination anchor, clamps speed, then lingers so the
/// trail can fade before ending.
/// </summary>
public class AnimVelocityTrail : AnimBase {

	//current velocity of the object
	protected Vector3 velocity;
	
	//current desination of the object
	protected Vector3 destinationPosition;
    protected Vector3 destinationNoise;
	
	//max speed the object can travel
	protected float maxSpeed;
	
	//min speed the object can travel
	protected float minSpeed;
	
	//the amount of speed increase every second
	protected float acceleration;
	
	//how long to keep the object around for travelling to the destination
	protected float stopTime;
	
	//how long to keep the object around no matter what
	protected float timeToLive;
	
	//how long to fade the color in/out for
	protected float colorFadeTime;
	
	//how long the projectile has been alive
	protected float timeAlive;
	
	protected float friction;

	//has the animation been completed yet
	protected bool destinationReached;

    //should the trail snap onto the destination
    protected bool snapping;

    //is the anim using destinationNoise?
    protected bool useDestinationNoise;

	//keep track of the anchor of the destination
	protected InterfaceAnchor destinationAnchor;
	
	protected TrailRenderer trail;
	protected Material trailMaterial;
	protected Color trailColor;
	protected Color endColor;
    protected List<Color> trailColors;
    protected List<float> trailColorTimes;
    protected DDGameObject sprite;
    public float perpNoiseTime;
    public float perpNoiseMax;
    public float perpNoiseMin;
    public float perpNoiseTimer;
    public float snapDistance;

    public AnimVelocityTrail(){
	}

	public float TimeToLive {
		get {
			return timeToLive;
		}
		set {
			timeToLive = value;
		}
	}
	
	public Color EndColor {
		get {
			return endColor;
		}
		set {
			endColor = value;
		}
	}

	public float ColorFadeTime {
		get {
			return colorFadeTime;
		}
		set {
			colorFadeTime = value;
		}
	}

    /// <summary>
    /// Only the setter exists; setting it also turns the noise on.
    /// </summary>
    public Vector3 DestinationNoise {
        set {
            useDestinationNoise = true;
            destinationNoise = value;
        }
    }

	public float Friction {
		get {
			return friction;
		}
		set {
			friction = value;
		}
	}

	public static AnimVelocityTrail CreateNew(Vector3 _startPosition, Vector3 _startVelocity, float _acceleration, float _maxSpeed, float _minSpeed, InterfaceAnchor _destinationAnchor, DDGameObject _sprite, float _startWidth, float _endWidth, float _trailTimeToLive, Color _trailColor) {

		//create a new object to add the script to
		GameObject obj = new GameObject();

		//add the script to the object
		AnimVelocityTrail anim = (AnimVelocityTrail)obj.AddComponent(typeof(AnimVelocityTrail));

		//set the start velocity
		anim.velocity = _startVelocity;

		//no friction by default
		anim.friction = 0;

		//set the max speed
		anim.maxSpeed = _maxSpeed;

		//set the min speed
		anim.minSpeed = _minSpeed;

		//the amount of speed increase every second
		anim.acceleration = _acceleration;

		// Used as is when there is no anchor, so the target is the origin unless something sets
		// it.
		anim.destinationPosition = new Vector3();
		anim.destinationAnchor = _destinationAnchor;
		anim.destinationReached = false;

        anim.destinationNoise = new Vector3();
        anim.useDestinationNoise = false;

        // A negative perpNoiseTime turns the side-to-side noise off.
        anim.perpNoiseTime = -1;
        anim.perpNoiseMin = 0;
        anim.perpNoiseMax = 0;
        anim.perpNoiseTimer = 0;

        anim.snapDistance = 0;
        // -1 means no timed fade yet; Animate overwrites it when AddColorFade entries exist.
        anim.colorFadeTime = -1;

		anim.timeAlive = 0;

        anim.snapping = false;
		//set the forever time to live
		anim.timeToLive = -1000;

		anim.trailColor = _trailColor;

		if (_sprite != null) {
			anim.sprite = _sprite;
			anim.AddChild(anim.sprite);
            anim.sprite.transform.localPosition = new Vector3(-anim.sprite.Width / 2, -anim.sprite.Height / 2, -0.001f);
		}

		TrailRenderer trail = (TrailRenderer)obj.AddComponent(typeof(TrailRenderer));
		trail.startWidth = _startWidth;
		trail.endWidth = _endWidth;
		trail.time = _trailTimeToLive;
		// The trail keeps drawing for as long as its segments live, so the object waits that long
		// after arrival.
		anim.stopTime = trail.time;
        anim.trailMaterial = new Material(Shader.Find("Particles/Alpha Blended"));
        anim.trailMaterial.SetColor("_TintColor", _trailColor);
        trail.material = anim.trailMaterial;

		// Kept false so the object and trail are removed only through AnimEnds.
		trail.autodestruct = false;
		
		anim.transform.position = _startPosition;
		
		//register with the AnimationManager
		anim.RegWithManager(true);

		//return the reference
		return anim;
	}

	
	//add a timed color fade
    public void AddColorFade(Color _color, float _time)
    {
        if (trailColors == null)
        {
            trailColors = new List<Color>();
            trailColorTimes = new List<float>();
        }

        if (trailColors.Count > 0)
        {
            for (int i = 0; i < trailColors.Count; i++)
            {
                if (trailColorTimes[i] > _time)
                {
                    trailColors.Insert(i, _color);
                    trailColorTimes.Insert(i, _time);
                    return;
                }
            }
        }

        trailColors.Add(_color);
        trailColorTimes.Add(_time);
    }

	
	public override float Animate(float _deltaTime) {
		float animDelta = base.Animate(_deltaTime);

		if(!destinationReached){
			
			//if the anchor exists, get the latest position from it
			if (destinationAnchor != null) {
				destinationPosition = destinationAnchor.CenterPointWorld;
			}
			
			//hard code the destination Z to be the same as what we are currently at
			destinationPosition.z = transform.position.z;

            if (useDestinationNoise) {
                // The noise is added to the anchor position each tick, scaled by timeAlive, so the
                // target drifts further over time.
                destinationPosition += destinationNoise * timeAlive;
            }
			
			//calculate the vector from where we are to the destination
			Vector3 directionToDestination = destinationPosition-transform.position;
			
			//store the magnitude of the vector as we are going to need it
			float magnitudeDestination = directionToDestination.magnitude;
			
			//normalize the directional vector
			directionToDestination.Normalize();
			
			//multiply by the acceleration and time between frames
			directionToDestination *= acceleration*animDelta;
			
			//add to the velocity
			velocity += directionToDestination;

            if (perpNoiseTime > 0) {
                perpNoiseTimer -= animDelta;

                if (perpNoiseTimer <= 0) {
                    // Crossing with forward gives a sideways push in the XY plane, scaled by this
                    // tick's acceleration step.
                    directionToDestination = Vector3.Cross(directionToDestination, Vector3.forward);

                    // Within 3 units of the target the push shrinks with distance, so at 1.5 units
                    // it is half size.
                    directionToDestination *= UnityEngine.Random.Range(perpNoiseMin, perpNoiseMax) * Mathf.Min(1, magnitudeDestination / 3f);

                    velocity += directionToDestination;

                    // Flipping the signs sends each push to the opposite side of the last one.
                    perpNoiseMin *= -1;
                    perpNoiseMax *= -1;
                    perpNoiseTimer = perpNoiseTime;
                }
            }
			
			//do friction
			if (friction != 0) {
				
				//reduce the max speed and min speed
				maxSpeed -= friction*animDelta;
				minSpeed -= friction*animDelta;
				
				//prevent negative speeds
				if (maxSpeed < 0) {
					maxSpeed = 0;
				}
				
				//prevent negative speeds
				if (minSpeed < 0) {
					minSpeed = 0;
				}
			}
			
			//limit the velocity if it is too great
			if (velocity.magnitude > maxSpeed) {
				
				//normalize
				velocity.Normalize();
				
				//multiply by the maximum speed
				velocity *= maxSpeed;
			}
			
			//limit the velocity if it is too slow
			else if (velocity.magnitude < minSpeed) {
				//normalize
				velocity.Normalize();
				
				//multiply by the minimum speed
				velocity *= minSpeed;
			}
			
			//get what the position is going to be afterwards
			Vector3 nextPos = transform.position + (velocity * animDelta);
			// Compared with the current distance to tell whether this step overshoots.
			float magnitudeNextPos = (destinationPosition-nextPos).magnitude;
			
            if (snapping) {
                //get the direction the next position on the line is on
                Vector3 nextDirection = (destinationPosition - transform.position).normalized;

                //are we moving passed the destination?
                float direction = Vector3.Dot(nextDirection, destinationPosition - nextPos);

                //are we passing it?
                if (direction > 0) {
                    nextDirection *= Vector3.Dot(nextDirection, nextPos - transform.position);
                    nextDirection += transform.position;

                    //use the next position on the line instead of the next position
                    //because we are moving towards the destination
                    nextPos = nextDirection;
                }
            }

            //check where the new position is against the destination anchor
            bool inSnap = false;
            if (destinationAnchor != null) {
                if (nextPos.x >= destinationAnchor.transform.position.x)
                    if (nextPos.x <= destinationAnchor.transform.position.x + destinationAnchor.Width)
                        if (nextPos.y >= destinationAnchor.transform.position.y)
                            if (nextPos.y <= destinationAnchor.transform.position.y + destinationAnchor.Height)
                                inSnap = true;
            }

			//if the next position is close to but farther from the destination, or inside the destination anchor
			if ((magnitudeNextPos > magnitudeDestination && magnitudeNextPos < (maxSpeed*animDelta+0.5f)) || inSnap) {

                //set the flag so we don't move.
				destinationReached = true;
				
				//kill the object before we pop it off to the destination position
				if (sprite != null) {
					sprite.Destroy();
				}

                // Outside the anchor the object stays at its last position instead of stepping
                // past the target.
                if (inSnap) {
                    transform.position = nextPos;
                }
			} else {
				//move the object by the velocity
				transform.position = nextPos;
			}
		} else {
            //fire end animations
            if (firingAnims.Count > 0) {
                // End animations fire on the first tick after arrival.
                FireEndAnimations();
            }

			//count down the time to stop the object travelling
			stopTime -= animDelta;

			//if the object needs to be destroyed
			if (stopTime <= 0) {

				//stop animating
				AnimEnds();
			}
		}
		
		//code to set a time to live
		if (timeToLive > -1000) {
			//if the time to live is greater than zeroe, then reduce it by the frame time
			if (timeToLive > 0) {
				timeToLive -= animDelta;
			} else {
				//if the time to live has run out, end the object
				AnimEnds();
			}
		}
		
		//increase the time alive variable
		timeAlive += animDelta;

        //if we have timed colors.
        if (trailColors != null) {

            //get the start and end colors
            Color startColor = trailColor;
            int i=0;
            float colorTimeStart = 0;
            for (i = 0; i < trailColors.Count; i++) {
                // Finds the first fade whose time is still ahead and the start time of the one
                // before it.
                if (trailColorTimes[i] > timeAlive) {
                    break;
                } else {
                    colorTimeStart = trailColorTimes[i];
                }
            }

            if (i < trailColors.Count) {
                colorFadeTime = trailColorTimes[i];
                if (i > 0) {
                    startColor = trailColors[i - 1];
                }

                endColor = trailColors[i];

                //code to fade the colours of the trail
                Color fadeCol = Color.Lerp(startColor, endColor, (timeAlive - colorTimeStart) / (colorFadeTime - colorTimeStart));

                trailMaterial.SetColor("_TintColor", fadeCol);
            } else {
                // Once all fade times have passed, the trail holds the last colour.
                trailMaterial.SetColor("_TintColor", trailColors[trailColors.Count - 1]);
            }
        }

		return animDelta;
	}

	public override void Destroy() {
		
		//clean up the material
		if (trailMaterial != null) {
			// The material was made with new Material, so it is destroyed here along with the
			// object.
			UnityEngine.Object.Destroy(trailMaterial);
		}
		//destroy the object and all its children
		base.Destroy();

	}

}
