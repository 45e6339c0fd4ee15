/*
 * Moves a GameObject each frame through a scheduled series of acceleration changes and velocity
 * impulses, blends its children's rotation and colour between timed keyframes, and ends or
 * restarts once its lifetime runs out. CreateNew returns it with empty schedules. Callers then set
 * TimeToLive, fill the schedules through the Add methods and start it, and Animate consumes the
 * acceleration and impulse queues as time passes. Each Add method mirrors its entry into a backup
 * list, which Animate copies back when a looping animation expires.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//a general-purpose animation for varying purposes
class AnimGeneral : AnimBase {
    //FIELDS
    protected Vector3 acceleration;
    protected Vector3 velocity;
    protected Vector3 compoundRotation;

    protected Quaternion childRotation;

    /// <summary>
    /// Any value of zero or below disables the speed cap; CreateNew sets -1.
    /// </summary>
    protected float maxSpeed;

    /// <summary>
    /// Counts down by the same frame time that timeAlive counts up by, so their sum stays at the
    /// lifetime that was set; the loop reset in Animate relies on this.
    /// </summary>
    protected float timeToLive;
    protected float timeAlive;

    //lists of values that allow the object's movement, color and rotation to be scripted a little

    protected List<float> accelerationTimes;
    /// <summary>
    /// Each entry is the gap since the previous impulse, or from now for the first. Animate shrinks
    /// the head entry as time passes and removes it when it fires. accelerationTimes works the same
    /// way.
    /// </summary>
    protected List<float> impulseTimes;
    /// <summary>
    /// Absolute times since the start, in ascending order. colors stays null until the first
    /// AddColor, and until then Animate skips colour blending.
    /// </summary>
    protected List<float> colorTimes;
    protected List<float> backupAccelerationTimes;
    protected List<float> backupImpulseTimes;
    protected List<float> childRotationTimes;
    protected List<float> backupChildRotationTimes;
    protected List<Vector3> accelerations;
    protected List<Vector3> impulses;
    protected List<Vector3> backupAccelerations;
    protected List<Vector3> backupImpulses;
    protected List<Quaternion> childRotations;
    protected List<Quaternion> backupChildRotations;
    protected List<Color> colors;
    protected Color currentColor;

    protected TrailRenderer trail;
    protected Material trailMaterial;

    //CONSTRUCTORS
    public AnimGeneral() { }

    //PROPERTIES
    public float TimeToLive { get { return timeToLive; } set { timeToLive = value; } }
    public Vector3 Acceleration { get { return acceleration; } set { acceleration = value; } }
    public Vector3 Velocity { get { return velocity; } set { velocity = value; } }
    public float MaxSpeed { get { return maxSpeed; } set { maxSpeed = value; } }

    /// <summary>
    /// timeToLive starts at -1000, so a non-looping instance ends on its first Animate call unless
    /// TimeToLive is set before that; maxSpeed -1 leaves speed uncapped.
    /// </summary>
    public static AnimGeneral CreateNew(bool _regWithManager)
    {
        GameObject animatedObject = new GameObject();
        animatedObject.name = "GeneralAnimatedObject";

        AnimGeneral result = (AnimGeneral)animatedObject.AddComponent(typeof(AnimGeneral));
        result.name = "GeneralAnimatedObject";
        result.RegWithManager(_regWithManager);
        result.waitsForChildren = true;
        result.hasEnded = false;

        result.acceleration = new Vector3();
        result.childRotation = new Quaternion();
        result.compoundRotation = Vector3.up;

        result.maxSpeed = -1f;

        result.timeToLive = -1000f;
        result.timeAlive = 0f;

        result.accelerationTimes = new List<float>();
        result.impulseTimes = new List<float>();
        result.accelerations = new List<Vector3>();
        result.impulses = new List<Vector3>();

        result.childRotations = new List<Quaternion>();
        result.childRotationTimes = new List<float>();

        result.backupAccelerationTimes = new List<float>();
        result.backupImpulseTimes = new List<float>();
        result.backupAccelerations = new List<Vector3>();
        result.backupImpulses = new List<Vector3>();

        result.backupChildRotations = new List<Quaternion>();
        result.backupChildRotationTimes = new List<float>();

        return result;
    }

    //METHODS
    public override float Animate(float _deltaTime) {
        float deltaTime = base.Animate(_deltaTime);
        timeAlive += deltaTime;

        if (deltaTime > 0 && remainingDelay == 0f && !Visible) {
            Visible = true;
        }

        // remainingDeltaTime is the part of the frame not yet integrated. The frame is cut at
        // every scheduled event inside it, so each change takes effect at its own time. Each
        // segment updates velocity, clamps it, then adds velocity times the segment length to
        // displacement.
        float remainingDeltaTime = deltaTime;

        float iterateTime = 0f;
        Vector3 displacement = new Vector3();

        //for the impulses:
        //split deltatime subject to any acceleration changes, then adjust accordingly
        while (impulseTimes.Count > 0) {
            // The test is strictly less than. An impulse due in 0.05 s with a 0.02 s frame only
            // has its countdown cut to 0.03. One due exactly at the frame's end reaches 0 and
            // fires on the next frame.
            if (impulseTimes[0] < remainingDeltaTime) {
                iterateTime = impulseTimes[0];

                // Acceleration changes before the impulse are integrated first. iterateTime and
                // remainingDeltaTime shrink together, so the whole gap up to the impulse is taken
                // off remainingDeltaTime exactly once.
                while (accelerationTimes.Count > 0) {
                    if (accelerationTimes[0] < iterateTime) {
                        velocity += acceleration * accelerationTimes[0];
                        if (velocity.magnitude > maxSpeed && maxSpeed > 0f) {
                            velocity.Normalize();
                            velocity *= maxSpeed;
                        }

                        displacement += velocity * accelerationTimes[0];

                        acceleration = accelerations[0];
                        iterateTime -= accelerationTimes[0];
                        remainingDeltaTime -= accelerationTimes[0];
                        accelerations.RemoveAt(0);
                        accelerationTimes.RemoveAt(0);
                    } else {
                        accelerationTimes[0] -= iterateTime;

                        break;
                    }
                }

                velocity += acceleration * iterateTime;
                if (velocity.magnitude > maxSpeed && maxSpeed > 0f) {
                    velocity.Normalize();
                    velocity *= maxSpeed;
                }
                displacement += velocity * iterateTime;

                // The impulse is added after the position up to its time has been accumulated, so
                // it only moves the object from then on; maxSpeed is not applied to it until the
                // next velocity update.
                velocity += impulses[0];

                remainingDeltaTime -= iterateTime;
                impulses.RemoveAt(0);
                impulseTimes.RemoveAt(0);
            } else {
                impulseTimes[0] -= remainingDeltaTime;
                break;
            }
        }

        //deal with the remaining deltatime, if any
        iterateTime = remainingDeltaTime;

        // Same splitting as above, for the frame time left after the last impulse that fired.
        while (accelerationTimes.Count > 0) {
            if (accelerationTimes[0] < iterateTime) {
                velocity += acceleration * accelerationTimes[0];
                if (velocity.magnitude > maxSpeed && maxSpeed > 0f) {
                    velocity.Normalize();
                    velocity *= maxSpeed;
                }
                displacement += velocity * accelerationTimes[0];

                acceleration = accelerations[0];
                iterateTime -= accelerationTimes[0];
                remainingDeltaTime -= accelerationTimes[0];
                accelerations.RemoveAt(0);
                accelerationTimes.RemoveAt(0);
            } else {
                accelerationTimes[0] -= iterateTime;

                break;
            }
        }

        velocity += acceleration * remainingDeltaTime;
        if (velocity.magnitude > maxSpeed && maxSpeed > 0f) {
            velocity.Normalize();
            velocity *= maxSpeed;
        }
        displacement += velocity * remainingDeltaTime;

        transform.localPosition += displacement;

        //rotate our child object, if we have one, with smooth lerping!
        if (GetChildren.Count > 0 && backupChildRotations.Count > 0) {
            // i stops at the first keyframe later than timeAlive, and rotateTime holds the time of
            // the keyframe before it. Example: keyframes at 0 and 2 s with timeAlive 0.5 give i =
            // 1 and a slerp fraction of 0.5 / 2 = 0.25. Before the first keyframe the first
            // rotation is held; after the last, the last one is held.
            int i;
            float rotateTime = 0f;
            for (i = 0; i < childRotations.Count; i++) {
                if (childRotationTimes[i] > timeAlive) break;
                rotateTime = childRotationTimes[i];
            }

            if (i < childRotations.Count && i > 0) {
                float endtime = childRotationTimes[i];
                Quaternion start = childRotations[i - 1];
                Quaternion end = childRotations[i];
                Quaternion lerpRotation = Quaternion.Slerp(start, end, (timeAlive - rotateTime) / (endtime - rotateTime));
                for (int j = 0; j < GetChildren.Count; j++) {
                    GetChildren[j].transform.localRotation = lerpRotation;
                }
            } else if (i == 0) {
                for (int j = 0; j < GetChildren.Count; j++) {
                    GetChildren[j].transform.localRotation = childRotations[0];
                }
            } else {
                for (int j = 0; j < GetChildren.Count; j++) {
                    GetChildren[j].transform.localRotation = childRotations[childRotations.Count - 1];
                }
            }
        }

        //split color, if we have any
        if (colors != null) {
            // Same keyframe lookup as the rotations, using Color.Lerp.
            int i;
            float lerpTime = 0f;
            for (i = 0; i < colors.Count; i++) {
                if (colorTimes[i] > timeAlive) break;
                lerpTime = colorTimes[i];
            }

            if (i < colors.Count && i > 0) {
                float endtime = colorTimes[i];
                Color start = colors[i - 1];
                Color end = colors[i];
                Color lerpColor = Color.Lerp(start, end, (timeAlive - lerpTime) / (endtime - lerpTime));
                SetColor(lerpColor);
            } else if (i == 0) {
                SetColor(colors[0]);
            } else {
                SetColor(colors[colors.Count - 1]);
            }
        }

        //in the event the AnimTimedObject isn't always onscreen when required, we check the timetolive
        timeToLive -= deltaTime;
        if (timeToLive <= 0f) {
            if (loops) {
                // Because timeToLive plus timeAlive stays constant, this restores the full
                // lifetime: with 1 s set, an overshoot to 1.02 s gives -0.02 + 1.02 = 1. The live
                // schedules become copies of the backups so the next pass can consume them; colour
                // keyframes need no copy because they are only read.
                timeToLive += timeAlive;
                timeAlive = 0f;
                accelerations = new List<Vector3>(backupAccelerations);
                accelerationTimes = new List<float>(backupAccelerationTimes);
                impulses = new List<Vector3>(backupImpulses);
                impulseTimes = new List<float>(backupImpulseTimes);
                childRotations = new List<Quaternion>(backupChildRotations);
                childRotationTimes = new List<float>(backupChildRotationTimes);
            } else {
                AnimEnds();
            }
        }

        return deltaTime;
    }

    /// <summary>
    /// Adds the TrailRenderer on the first call and only updates its widths and length on later
    /// calls. The material is made once and tinted with the current colour, and SetColor keeps its
    /// tint in step.
    /// </summary>
    public void SetTrail(float _startWidth, float _endWidth, float _trailTimeToLive) {
        if (trail == null) {
            trail = (TrailRenderer)gameObject.AddComponent(typeof(TrailRenderer));
        }

        trail.startWidth = _startWidth;
        trail.endWidth = _endWidth;
        trail.time = _trailTimeToLive;
        trail.autodestruct = false;

        if (trailMaterial == null) {
            trailMaterial = new Material(Shader.Find("Particles/Alpha Blended"));
            trailMaterial.SetColor("_TintColor", currentColor);
            trail.material = trailMaterial;
        }
    }

    /// <summary>
    /// Returns early on an unchanged colour, so a held keyframe is not re-applied each frame.
    /// Children that are not SpriteBase are left alone.
    /// </summary>
    protected virtual void SetColor(Color color) {
        if (color == currentColor) return;

        foreach (DDGameObject child in GetChildren) {
            SpriteBase sprite = child as SpriteBase;
            if (sprite != null) {
                sprite.SetColor(color);
            }
        }

        if (trail != null && trailMaterial != null) {
            trailMaterial.SetColor("_TintColor", color);
        }

        currentColor = color;
    }

    /// <summary>
    /// _triggerTime counts from now. The loop subtracts each stored gap until the new time fits,
    /// then shortens the next gap so later entries keep their times; the backups get the same edit
    /// at the same index. Example: entries at 1 and 3 s are stored as [1, 2]. Adding 2 s stops at
    /// index 1 with realTime 1, giving [1, 1, 1]. An equal time goes after the existing entry.
    /// </summary>
    public virtual void AddAcceleration(float _triggerTime, Vector3 _acceleration) {
        float realTime = _triggerTime;

        int i = 0;
        for (; i < accelerationTimes.Count; i++) {
            if (realTime < accelerationTimes[i]) break;
            realTime -= accelerationTimes[i];
        }

        if (i < accelerationTimes.Count) {
            accelerationTimes[i] -= realTime;
            backupAccelerationTimes[i] -= realTime;
        }

        accelerationTimes.Insert(i, realTime);
        accelerations.Insert(i, _acceleration);

        backupAccelerationTimes.Insert(i, realTime);
        backupAccelerations.Insert(i, _acceleration);
    }

    /// <summary>
    /// Same gap-encoded insertion as AddAcceleration, on the impulse lists.
    /// </summary>
    public virtual void AddImpulse(float _triggerTime, Vector3 _impulse) {
        float realTime = _triggerTime;

        int i = 0;
        for (; i < impulseTimes.Count; i++) {
            if (realTime < impulseTimes[i]) break;
            realTime -= impulseTimes[i];
        }

        if (i < impulseTimes.Count) {
            impulseTimes[i] -= realTime;
            backupImpulseTimes[i] -= realTime;
        }

        impulseTimes.Insert(i, realTime);
        impulses.Insert(i, _impulse);

        backupImpulseTimes.Insert(i, realTime);
        backupImpulses.Insert(i, _impulse);
    }

    /// <summary>
    /// Rotation keyframes use absolute times, so the entry is only placed in order, after any
    /// keyframe with the same time, and no gaps change.
    /// </summary>
    public virtual void AddChildRotation(float _triggerTime, Quaternion _childRotation) {
        float realTime = _triggerTime;

        int i = 0;
        for (; i < childRotationTimes.Count; i++) {
            if (realTime < childRotationTimes[i]) break;
        }

        childRotationTimes.Insert(i, realTime);
        childRotations.Insert(i, _childRotation);

        backupChildRotationTimes.Insert(i, realTime);
        backupChildRotations.Insert(i, _childRotation);
    }

    /// <summary>
    /// Inserts before the first keyframe with a later time, otherwise appends, so keyframes with
    /// equal times keep the order they were added in.
    /// </summary>
    public virtual void AddColor(Color _color, float _time) {
        if (colors == null) {
            colors = new List<Color>();
            colorTimes = new List<float>();
        }

        if (colors.Count > 0) {
            for (int i = 0; i < colors.Count; i++) {
                if (colorTimes[i] > _time) {
                    colors.Insert(i, _color);
                    colorTimes.Insert(i, _time);

                    return;
                }
            }
        }

        colors.Add(_color);
        colorTimes.Add(_time);
    }

    //need to clean up trail material
    public override void Destroy() {
        // The material was made with new Material in SetTrail, so it is destroyed here before the
        // base teardown.
        if (trailMaterial != null) {
            Destroy(trailMaterial);
        }

        base.Destroy();
    }
}
