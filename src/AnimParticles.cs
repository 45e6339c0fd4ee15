/*
 * Drives a legacy Unity particle system by hand. The factories build a GameObject with an
 * ellipsoid emitter, a renderer, an animator and a private material, switch the emitter's own
 * emission off, and store every setting on those components. Animate takes a frame delta, reads
 * sizes, energies, rates and velocities back from the emitter, and spawns each particle itself
 * with Emit inside a disc of emissionRadius. totalTime is checked against lifeTime to end
 * non-looping effects once all particles are dead, and changeTime holds time not yet spent on
 * emissions. Play, Pause and Stop toggle the emitter and reset these timers, and Destroy frees the
 * components and the material.
 */
using UnityEngine;

public class AnimParticles : AnimBase 
{
	/// <summary>
	/// Time in seconds not yet spent on emissions: Animate adds each delta and subtracts one
	/// emission interval per spawned particle, and a one-shot emitter sets it to 1 to release its
	/// whole burst.
	/// </summary>
	private float changeTime;
	/// <summary>
	/// Seconds played since creation or the last Stop; once it reaches lifeTime, a non-looping
	/// emitter stops spawning.
	/// </summary>
	private float totalTime;
	/// <summary>
	/// Emitter life in seconds from the factory; one-shot emitters drop it to 0 after their burst,
	/// and Stop restores it.
	/// </summary>
	private float lifeTime;
	
	private ParticleEmitter pEmitter;
	private ParticleRenderer pRenderer;	
	private ParticleAnimator pAnimator;
	
	/// <summary>
	/// Transform position at the end of the previous Animate call, used for the per-call
	/// displacement and for spreading world-space spawns along the path moved.
	/// </summary>
	private Vector3 previousPosWorld;
	/// <summary>
	/// When set, random velocity points outward along each particle's spawn angle instead of being
	/// drawn from a box.
	/// </summary>
	private bool rndVelocityFromCentre;
	/// <summary>
	/// Set only by the CreateNewOneShot factories: emit the full particle count once, then let the
	/// effect run out.
	/// </summary>
	private bool oneShotEmission;
	/// <summary>
	/// When set, the emitter's local velocity is rotated by each particle's spawn angle, which
	/// gives a radial flow.
	/// </summary>
	private bool emitFromCentre;
	
	/// <summary>
	/// Largest distance from the emitter centre at which Animate places new particles.
	/// </summary>
	protected float emissionRadius;
	
	/// <summary>
	/// Created per instance in CreateNew and destroyed in Destroy.
	/// </summary>
	protected Material material;
	
	#region PROPERTIES //---------------------------------------

	public ParticleEmitter ParticleEmitter
	{
		get
		{ 
			return pEmitter;
		}
	}
	
	public ParticleAnimator ParticleAnimator
	{
		get
		{ 
			return pAnimator;
		}
	}
	
	public ParticleRenderer ParticleRenederer
	{
		get
		{ 
			return pRenderer;
		}
	}
	
	/// <summary>
	/// Animate also uses this to decide whether spawn points and the added velocity follow the
	/// transform's movement.
	/// </summary>
	public bool SimulateInWorldSpace
	{
		get
		{ 
			return pEmitter.useWorldSpace;
		}
		set
		{ 
			pEmitter.useWorldSpace = value;
		}
	}
	
	public bool EmitFromCenter
	{
		get { return emitFromCentre; }
		set { emitFromCentre = value; }
	}
	#endregion // ---------------------------------------------
	

	/// <summary>
	/// All other factories here go through this one. The emission counts are per-second rates that
	/// Animate reads back from the emitter. With the defaults the emitter loops and runs in local
	/// space, and its 20-second life only matters when _loops is false.
	/// </summary>
	public static AnimParticles CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity = true, ParticleShaderEnum _shaderType = ParticleShaderEnum.alpha_blended, bool _loops = true, float _emitterLife = 20f, bool _regWithManager = true )
	{

		GameObject go = new GameObject();
		AnimParticles script = (AnimParticles) go.AddComponent(typeof(AnimParticles));
		
		script.name = "AnimatedParticleSystem";
		script.hasEnded = false;
		
		script.RegWithManager(_regWithManager);
		
		// The ellipsoid emitter is added by type name. Its built-in emission is switched off below
		// because Animate spawns every particle through Emit.
		script.pEmitter = (ParticleEmitter) go.AddComponent("EllipsoidParticleEmitter");
		script.pRenderer = (ParticleRenderer) go.AddComponent(typeof(ParticleRenderer));
		script.pAnimator = (ParticleAnimator) go.AddComponent(typeof(ParticleAnimator));
		
		script.pEmitter.emit = false;
		script.pEmitter.useWorldSpace = false;

		// A fresh material per instance, so changing its colour or texture affects only this
		// effect.
		script.material = new Material(script.GetParticleShader(_shaderType));
		script.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		script.material.mainTexture = SpriteLoader.GetSpriteLoader().GetTexture(_spritePath);

		script.pRenderer.material = script.material;
		
		// These emitter fields serve as the parameter store that Animate samples for each
		// particle, not as settings for automatic emission.
		script.pEmitter.minSize = _minPartSize;
		script.pEmitter.maxSize = _maxPartSize;
		
		script.pEmitter.minEnergy = _minPartLife;
		script.pEmitter.maxEnergy = _maxPartLife;

		script.pAnimator.sizeGrow = _sizeGrow;
		
		script.pEmitter.minEmission = _minEmissionsPerSecond;
		script.pEmitter.maxEmission = _maxEmissionsPerSecond;

		// set up automatic fade in and out for colors
		if(_autoFadeColorInOut)
		{
			// Alphas run 0.03, 0.7, 1.0, 0.7, 0.03 across the five colours so particles fade in
			// and out. The caller's array is changed in place and needs at least five entries.
			_colors[0] = new Color(_colors[0].r, _colors[0].g, _colors[0].b, 0.03f);
			_colors[1] = new Color(_colors[1].r, _colors[1].g, _colors[1].b, 0.7f);
			_colors[2] = new Color(_colors[2].r, _colors[2].g, _colors[2].b, 1.0f);
			_colors[3] = new Color(_colors[3].r, _colors[3].g, _colors[3].b, 0.7f);
			_colors[4] = new Color(_colors[4].r, _colors[4].g, _colors[4].b, 0.03f);
		}
		// Animate gives every new particle entry 0 as its spawn colour.
		script.pAnimator.colorAnimation = _colors;
		script.pEmitter.localVelocity = _startingVelocity;
		script.pEmitter.rndVelocity = _randomStartingVelocity;
		
		script.pAnimator.force = _constantForce;
		script.pAnimator.rndForce = _randomConstantForce;
		
		script.rndVelocityFromCentre = _centreRandomVelocity;
		
		script.totalTime = 0;
		script.changeTime = 0;
		script.emissionRadius = _emissionRadius;
		
		script.Loops = _loops;
		script.lifeTime = _emitterLife;


		script.oneShotEmission = false;
	
		return script;
	}

	
	/// <summary>
	/// Same as the base factory, plus a texture sheet of _xAnimTiles by _yAnimTiles frames, played
	/// through the renderer's UV animation settings.
	/// </summary>
	public static AnimParticles CreateNew(string _spritePath, int _xAnimTiles, int _yAnimTiles, int _animCycles, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		AnimParticles script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, _loops, _emitterLife, _regWithManager );
		script.pRenderer.uvAnimationXTile = _xAnimTiles;
		script.pRenderer.uvAnimationYTile = _yAnimTiles;
		script.pRenderer.uvAnimationCycles = _animCycles;
		return script;
	}


	/// <summary>
	/// Adds rotation: a random starting angle when _randomStartingRotation is set, and a spin of
	/// _constantRotation to which Animate adds up to ±_randomConstantRotation per particle.
	/// </summary>
	public static AnimParticles CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		AnimParticles script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, _loops, _emitterLife, _regWithManager );
		script.pEmitter.rndRotation = _randomStartingRotation;
		script.pEmitter.angularVelocity = _constantRotation;
		script.pEmitter.rndAngularVelocity = _randomConstantRotation;
		return script;
	}	
	
	/// <summary>
	/// One-shot factories pass _numberOfParticles as both the minimum and the maximum rate, turn
	/// looping off with a one-second life, and mark the effect as one-shot. The first playing
	/// Animate call then emits a burst of roughly that many particles.
	/// </summary>
	public static AnimParticles CreateNewOneShot(string _spritePath, int _xAnimTiles, int _yAnimTiles, int _animCycles, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _regWithManager )
	{
		AnimParticles script = CreateNew(_spritePath, _xAnimTiles, _yAnimTiles, _animCycles, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, false, 1.0f, _regWithManager );
		script.oneShotEmission = true;
		return script;
	}	
	
	/// <summary>
	/// One-shot version without texture-sheet animation.
	/// </summary>
	public static AnimParticles CreateNewOneShot(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _regWithManager )
	{
		AnimParticles script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, false, 1.0f, _regWithManager );
		script.oneShotEmission = true;
		return script;
	}		
	
	/// <summary>
	/// One-shot version with the starting-rotation and spin settings.
	/// </summary>
	public static AnimParticles CreateNewOneShot(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _regWithManager )
	{
		AnimParticles script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce,  _centreRandomVelocity, _randomStartingRotation, _constantRotation, _randomConstantRotation, _shaderType, false, 1.0f, _regWithManager );
		script.oneShotEmission = true;
		return script;
	}		
	
	
	/// <summary>
	/// Returns the delta from base.Animate. It only advances the timers and spawns while playing,
	/// not paused, and with a positive delta.
	/// </summary>
	public override float Animate(float _deltaTime )
	{
		float deltaTime = base.Animate( _deltaTime );

		if(isPlaying && !isPaused && deltaTime > 0 )
		{
			totalTime += deltaTime;
			changeTime += deltaTime;
			
			// Past lifeTime, a non-looping emitter clears its unspent time on every call, so the
			// loop below spawns nothing more, and AnimEnds fires once the last live particle is
			// gone. Looping emitters ignore lifeTime.
			if(totalTime >= lifeTime )
			{
				if(!Loops)
				{
					changeTime = 0;
					
					if(pEmitter.particleCount <= 0) // wait for all the particles to die.
					{
						AnimEnds();
					}
				}
			}
				
			// One-shot trace with N particles: on the first playing call lifeTime becomes 0 and
			// changeTime 1, so the loop runs until changeTime falls under 1/N, about N emissions.
			// On the next call totalTime >= 0 resets changeTime to 0, and nothing more is emitted.
			if(oneShotEmission && changeTime > 0.0f )
			{
				lifeTime = 0.0f;
				changeTime = 1.0f;
			}
			
			// In world space, the displacement since the previous call is added to every new
			// particle's velocity. In local space no extra velocity is added.
			if(pEmitter.useWorldSpace)
			{
				pEmitter.worldVelocity = transform.position - previousPosWorld;
			}
			else
			{
				pEmitter.worldVelocity = new Vector3();
			}
			
			Vector3 rndVelocity;
			// Points from the current position back to the previous one.
			Vector3 worldDir = previousPosWorld - transform.position;

			
			// Each pass compares against one emission interval from a freshly drawn rate between
			// minEmission and maxEmission, and the subtraction below draws its own rate. Example:
			// with the rate fixed at 10 and 0.25 s stored, two particles spawn and 0.05 s is left
			// for the next call.
			while (changeTime >= 1.0f / Random.Range(pEmitter.minEmission, pEmitter.maxEmission) ) 
			{
				// A distance along Y of up to emissionRadius, rotated about Z by a random angle,
				// gives a spawn point in a disc in the XY plane. Because the distance is drawn
				// uniformly, points are denser near the centre.
				Vector3 rndPos = new Vector3(0.0f, Random.Range(0.0f, emissionRadius), 0.0f );
				Quaternion rndRotation = Quaternion.AngleAxis( Random.Range(0.0f, 360.0f), Vector3.forward );


				if(pEmitter.useWorldSpace)
				{
					// World-space spawns are offset from a random point between the current and
					// previous positions.
					rndPos = (rndRotation * rndPos) + (transform.position + Random.Range(0.0f, 1.0f) * worldDir ) ;
				}
				else
				{
					rndPos = rndRotation * rndPos;
				}
			
				
				if(rndVelocityFromCentre)
				{
					// Velocity along the spawn direction, with each axis scaled by a random share
					// of rndVelocity, so particles move away from the centre. Z is zero in both
					// branches.
					rndVelocity = rndRotation * Vector3.up ;
				    rndVelocity = new Vector3(rndVelocity.x * Random.Range(0.0f, pEmitter.rndVelocity.x), rndVelocity.y * Random.Range(0.0f, pEmitter.rndVelocity.y), 0.0f);
				}
				else
				{
					rndVelocity = new Vector3( Random.Range(-pEmitter.rndVelocity.x, pEmitter.rndVelocity.x), Random.Range(-pEmitter.rndVelocity.y, pEmitter.rndVelocity.y), 0.0f);
				}

				//starting rotation option
				float startRotation = 0.0f;
				float angularVelocity = pEmitter.angularVelocity + Random.Range(-pEmitter.rndAngularVelocity, pEmitter.rndAngularVelocity);
				if(pEmitter.rndRotation)
				{
					// The integer overload of Random.Range gives whole degrees from 0 to 359.
					startRotation = Random.Range(0, 360);
				}
				
				Vector3 flowDirection;
				if(emitFromCentre)
				{
					// Rotating localVelocity by the spawn angle keeps the flow at the same angle
					// relative to each particle's spawn direction.
					flowDirection = (rndRotation * pEmitter.localVelocity);
				}
				else
				{
					flowDirection = pEmitter.localVelocity;
				}
				
				
				// Velocity is the flow plus the random part, turned by the transform's rotation,
				// then plus the world velocity. Size and energy are drawn from the emitter's
				// ranges.
				pEmitter.Emit(rndPos, 
				              transform.rotation * 
				              		(flowDirection +
				                  rndVelocity) +
				                  	 pEmitter.worldVelocity, 
				              Random.Range(pEmitter.minSize, pEmitter.maxSize), 
				              Random.Range(pEmitter.minEnergy, pEmitter.maxEnergy), 
				              pAnimator.colorAnimation[0], 
				              startRotation, 
				              angularVelocity);
				
				changeTime -= 1.0f / Random.Range(pEmitter.minEmission, pEmitter.maxEmission);
		    }
		}
		
		// Updated on every call, playing or not, so the displacement above spans only one call.
		previousPosWorld = transform.position;
		
		return deltaTime;
	}
	
	
	/// <summary>
	/// Both Play overloads re-enable the emitter component that Pause disables.
	/// </summary>
	public override void Play( float _delay, bool _recurseToChildren = true )
	{
		base.Play(_delay, _recurseToChildren );
		pEmitter.enabled = true;
	}
	
	public override void Play()
	{
		base.Play();
		pEmitter.enabled = true;
	}
	
	public override void Stop()
	{
		// stop the animation and then set time to 0.
		base.Stop();
		
		changeTime = 0;
		totalTime = 0;
		// A one-shot emitter gets its life back, so the next Play fires a new burst.
		if(oneShotEmission)
		{
			lifeTime = 1.0f; // the emitter life every one-shot factory passes
		}
	}
	
	public override void Pause()
	{
		base.Pause();
		pEmitter.enabled = false; // don't want to emit new particles
	}
	
	/// <summary>
	/// Maps the enum to a built-in particle shader by name; any other value falls back to Additive.
	/// </summary>
	public Shader GetParticleShader( ParticleShaderEnum _type )
	{
		Shader newShader;
		
		switch(_type )
		{
		case ParticleShaderEnum.additive:
			newShader = Shader.Find("Particles/Additive");
			break;
		
		case ParticleShaderEnum.additive_soft:
			newShader = Shader.Find("Particles/Additive (Soft)");
			break;
		
		case ParticleShaderEnum.alpha_blended:
			newShader = Shader.Find("Particles/Alpha Blended");
			break;
		
		case ParticleShaderEnum.multiply_double:
			newShader = Shader.Find("Particles/Multiply (Double)");
			break;
		
		default:
		    newShader = Shader.Find("Particles/Additive");
		    break;
		}
		
		return newShader;
	}
	
	/// <summary>
	/// Destroys the three particle components and the material created in CreateNew before calling
	/// base.Destroy.
	/// </summary>
	public override void Destroy( )
	{
		if( pEmitter != null )
		{
			Destroy(pEmitter);
		}
		if(pAnimator != null )
		{
			Destroy(pAnimator );
		}
		
		if(pRenderer != null )
		{
			Destroy(pRenderer );
		}
		
		if(material != null )
		{
			Destroy(material );
		}
		
		base.Destroy();
	}
}
