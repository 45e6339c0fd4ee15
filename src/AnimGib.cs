/*
 * Throws a gib sprite across the level. The component's own position slides over the level plane
 * under friction, while the giblet child's local y stands for height. That height rises and falls
 * with a vertical speed and bounces off a floor height read from the tile below. Each landing
 * while falling spawns a fading AnimGeneral on the level: a stain when hasBlood is set, or a
 * drifting smoke puff otherwise. Each landing also damps both speeds by restitution. CreateNew
 * attaches the gib and shadow sprites as children, and Animate ends the animation on its lifetime
 * or bounce count.
 */
using UnityEngine;

//animates a gib being thrown from an entity
class AnimGib : AnimBase {
    //FIELDS
    protected Vector3 velocity;
    protected Vector3 acceleration;

    protected float timeToLive;
    protected float timeAlive;

    /// <summary>
    /// Vertical speed of the giblet, integrated with acceleration.y only; the other acceleration
    /// components are not used.
    /// </summary>
    protected float upVelocity;
    protected float friction;
    protected float restitution;

    protected GridLevel parentLevel;
    protected SpriteBase giblet;
    protected SpriteBase shadow;
    protected int bounces;
    protected int maxBounces;

    public bool hasBlood;
    public bool isPlant;
    public bool isCorrosive;

    //CONSTRUCTOR
    public AnimGib() { }

    //PROPERTIES
    public float TimeToLive { get { return timeToLive; } set { timeToLive = value; } }
    public GridLevel ParentLevel { get { return parentLevel; } }
    public float Friction { get { return friction; } set { friction = value; } }
    public float Restitution { get { return restitution; } set { restitution = value; } }
    public int MaxBounces { get { return maxBounces; } set { maxBounces = value; } }

    //METHODS
    public static AnimGib CreateNew(Vector3 _velocity, Vector3 _acceleration, float _upVelocity, SpriteBase _sprite, SpriteBase _shadow, GridLevel _parentLevel, bool _regWithManager) {
        GameObject animatedObject = new GameObject();
        animatedObject.name = "AnimatedGibObject";

        AnimGib result = (AnimGib)animatedObject.AddComponent(typeof(AnimGib));
        result.name = "AnimatedGibObject";
        result.RegWithManager(_regWithManager);
        result.waitsForChildren = true;
        result.hasEnded = false;

        result.timeToLive = -1000f;
        result.timeAlive = 0f;

        result.velocity = _velocity;
        result.acceleration = _acceleration;

        result.parentLevel = _parentLevel;
        result.giblet = _sprite;
        result.AddChild(result.giblet);
        // Centres the sprite horizontally and starts it 0.2 to 0.5 above the ground.
        result.giblet.transform.localPosition = new Vector3(-result.giblet.Width / 2f, Random.Range(0.2f, 0.5f), 0f);

        result.shadow = _shadow;
        result.AddChild(result.shadow);
        result.shadow.transform.localPosition = new Vector3(-result.shadow.Width / 2f, 0f, 2.01f);

        result.upVelocity = _upVelocity;
        result.friction = 0.5f;
        result.restitution = 0.6f;
        // The int overload of Random.Range excludes its upper bound, so this gives 2 or 3.
        result.maxBounces = Random.Range(2, 4);

        result.hasBlood = true;
        result.isPlant = false;
        result.isCorrosive = false;

        return result;
    }

    public override float Animate(float _deltaTime) {
        float deltaTime = base.Animate(_deltaTime);

        // Visibility follows the start delay: hidden while any delay remains, shown once it has
        // run out. This runs before the paused check, so it applies even while paused.
        if (Visible) {
            if (remainingDelay > 0) {
                Visible = false;
            }
        } else {
            if (remainingDelay <= 0) {
                Visible = true;
            }
        }

        if (!isPlaying || isPaused) return deltaTime;

        if (deltaTime > 0f) {
            timeAlive += deltaTime;

            upVelocity += acceleration.y * deltaTime;
            // New giblet height: its current local position moved by upVelocity for this frame.
            Vector3 displacement = Vector3.up * upVelocity * deltaTime + giblet.transform.localPosition;

            // Floor height comes from the tile under the gib's own position: 0.3 on a wall, -0.15
            // on other impassable tiles, and 0 on passable or out-of-bounds tiles.
            float floor = 0f;
            GridPos pos = new GridPos(Mathf.FloorToInt(transform.localPosition.x), Mathf.FloorToInt(transform.localPosition.y));
            if (parentLevel.InBounds(pos)) {
                if (parentLevel.IsWall(pos.x, pos.y)) {
                    floor = .3f;
                } else if (!parentLevel.IsPassable(pos.x, pos.y)) {
                    floor = -.15f;
                }
            }

            // Clamping happens whenever the giblet is under the floor. A bounce is counted and the
            // speeds are damped even while it is rising, as when it moves onto a higher wall tile.
            // The splash only spawns while falling.
            if (displacement.y < floor) {
                displacement.y = floor;
                if (upVelocity < 0f) {
                    if (hasBlood) {
                        SpriteBase gibPart;
                        if (isCorrosive) {
                            // Random.Range with ints excludes the upper bound, so corrosive gibs
                            // pick from 5 to 7 and the others from 0 to 3.
                            gibPart = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x2c00 | Random.Range(5, 8), Random.Range(0.25f, 0.4f), Random.Range(0.25f, 0.4f));
                        } else if (isPlant) {
                            gibPart = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x2c00 | Random.Range(0, 4), Random.Range(0.25f, 0.4f), Random.Range(0.25f, 0.4f), 0.25f);
                        } else {
                            gibPart = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x2c00 | Random.Range(0, 4), Random.Range(0.25f, 0.4f), Random.Range(0.25f, 0.4f));
                        }

                        AnimGeneral bloodObject = AnimGeneral.CreateNew(true);
                        bloodObject.AddChild(gibPart);
                        gibPart.transform.localPosition = new Vector3(-gibPart.Width / 2f, -gibPart.Height / 2f + floor, 0);
                        // The stain outlasts the gib (or the hit, when the gib has no lifetime) by
                        // 0.3 to 0.6 s. It holds its colour until
                        // 0.3 s before its end, then fades to fully transparent.
                        bloodObject.TimeToLive = (timeToLive > -1000f ? timeToLive - timeAlive : 0f) + Random.Range(0.3f, 0.6f);
                        parentLevel.AddChild(bloodObject);
                        // The stain is a separate object on the level, placed at the gib's
                        // position, so it stays behind as the gib moves on.
                        bloodObject.transform.localPosition = transform.localPosition;

                        bloodObject.AddColor(new Color(1f, 1f, 1f, 0.999f), 0f);
                        bloodObject.AddColor(new Color(1f, 1f, 1f, 0.999f), bloodObject.TimeToLive - 0.3f);
                        bloodObject.AddColor(new Color(1f, 1f, 1f, 0), bloodObject.TimeToLive);

                        bloodObject.Play(0, true);
                    } else {
                        SpriteBase gibPart;
                        if (Random.Range(0f, 1f) < 0.5f) {
                            gibPart = SpriteLoader.GetSpriteLoader().CreateSprite("textures/particles/smoke3", 64, 64, Random.Range(0.25f, 0.4f), Random.Range(0.25f, 0.4f));
                        } else {
                            gibPart = SpriteLoader.GetSpriteLoader().CreateSprite("textures/particles/smoke2", 64, 64, Random.Range(0.25f, 0.4f), Random.Range(0.25f, 0.4f));
                        }
                        
                        AnimGeneral spawnObject = AnimGeneral.CreateNew(true);
                        spawnObject.AddChild(gibPart);
                        gibPart.transform.localPosition = new Vector3(-gibPart.Width / 2f, -gibPart.Height / 2f + floor, 0);
                        spawnObject.TimeToLive = Random.Range(.5f, .7f);
                        parentLevel.AddChild(spawnObject);
                        spawnObject.transform.localPosition = transform.localPosition;

                        spawnObject.AddColor(new Color(0.8f, 0.8f, 0.8f, 0.8f), 0f);
                        spawnObject.AddColor(new Color(0.7f, 0.7f, 0.7f, 0.7f), spawnObject.TimeToLive - 0.3f);
                        spawnObject.AddColor(new Color(0.5f, 0.5f, 0.5f, 0), spawnObject.TimeToLive);

                        spawnObject.Velocity = new Vector3(0f, 0.5f, 0);

                        // The puff lives 0.5 to 0.7 s and starts moving along +y at 0.5. It gets
                        // one sideways push at 0.15 to 0.3 s, replaced by another at 0.4 to 0.5 s;
                        // the second always comes later because its range lies above the first.
                        spawnObject.AddAcceleration(Random.Range(0.15f, 0.3f), new Vector3(Random.Range(-0.5f, 0.5f), 0, 0));
                        spawnObject.AddAcceleration(Random.Range(0.4f, 0.5f), new Vector3(Random.Range(-0.3f, 0.3f), 0, 0));

                        spawnObject.Play(0, true);
                    }

                }

                // Example: falling at -2 with restitution 0.6 leaves upward at 1.2, and the
                // sliding speed is also scaled by 0.6.
                upVelocity = Mathf.Abs(restitution * upVelocity);
                bounces++;

                velocity *= restitution;
            }

            giblet.transform.localPosition = displacement;

            // The shadow keeps its x and follows the floor height.
            shadow.transform.localPosition = new Vector3(shadow.transform.localPosition.x, floor, 2f);

            // Friction scales the sliding speed by 1 - friction * deltaTime each frame: 0.5 and
            // 0.02 s give 0.99.
            velocity *= 1 - friction * deltaTime;
            Vector3 localDisplacement = velocity * deltaTime;
            transform.localPosition += localDisplacement;

            // With timeToLive left at the -1000 from CreateNew, neither the time limit nor the
            // bounce limit ends the gib.
            if (timeToLive > -1000f) {
                if (timeAlive >= timeToLive || bounces >= maxBounces) {
                    AnimEnds();
                }
            }
        }

        return deltaTime;
    }
}
