/*
 * Wraps a legacy Unity mesh particle emitter that spawns its own particles. The factories
 * instantiate a prefab, put a given or generated mesh on its MeshFilter, and copy sizes, energies,
 * rates, colours, velocities and forces onto the emitter and animator, leaving emit on. Animate
 * only keeps time: it adds each delta to totalTime and, for non-looping effects past lifeTime,
 * turns emit off and calls AnimEnds once no particles remain. The parameterless Play restarts
 * timing after the effect has ended and turns emit back on while time is left. Pause disables the
 * emitter component, Stop resets the timers, and Destroy frees the components and the material.
 */
using UnityEngine;

public class AnimParticlesMesh : AnimBase 
{
	private float changeTime;
	/// <summary>
	/// Seconds played since creation, the last Stop, or a Play after the effect ended; compared
	/// with lifeTime.
	/// </summary>
	private float totalTime;
	/// <summary>
	/// Emitter life in seconds; it only limits non-looping effects.
	/// </summary>
	private float lifeTime;
	
	private ParticleEmitter pEmitter;
	private ParticleRenderer pRenderer;	
	private ParticleAnimator pAnimator;
	
	private Vector3 previousPosWorld;
	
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
	#endregion // ---------------------------------------------
	

	/// <summary>
	/// Base mesh factory. The prefab loaded from Resources must carry a MeshFilter, a
	/// MeshParticleEmitter, a ParticleRenderer and a ParticleAnimator, because they are fetched
	/// with GetComponent and used directly. emit stays on, so Unity spawns particles over the mesh
	/// itself at the per-second rates given.
	/// </summary>
	public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, Mesh _mesh, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		// instantiate the particle emitter mesh and get components.
		GameObject go = (GameObject)Instantiate( Resources.Load("prefabs/prefab_MeshParticleEmitter") );
		AnimParticlesMesh script = (AnimParticlesMesh) go.AddComponent(typeof(AnimParticlesMesh));
		
		MeshFilter meshFilter = (MeshFilter) go.GetComponent(typeof(MeshFilter)); 
		meshFilter.mesh = _mesh; // attach the provided mesh to the prefab
		
		script.name = "AnimatedParticleSystem";
		script.hasEnded = false;
		
		script.RegWithManager(_regWithManager);
		
		// The emitter is fetched by type name.
		script.pEmitter = (ParticleEmitter) go.GetComponent("MeshParticleEmitter");
		script.pRenderer = (ParticleRenderer) go.GetComponent(typeof(ParticleRenderer));
		script.pAnimator = (ParticleAnimator) go.GetComponent(typeof(ParticleAnimator));
		
		script.pEmitter.emit = true;
		
		script.material = new Material(script.GetParticleShader(_shaderType));
		script.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		script.material.mainTexture = SpriteLoader.GetSpriteLoader().GetTexture(_spritePath);

		script.pRenderer.material = script.material;
		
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
			// Alphas 0.03, 0.7, 1.0, 0.7, 0.03 fade particles in and out. The caller's array is
			// changed in place and needs at least five entries.
			_colors[0] = new Color(_colors[0].r, _colors[0].g, _colors[0].b, 0.03f);
			_colors[1] = new Color(_colors[1].r, _colors[1].g, _colors[1].b, 0.7f);
			_colors[2] = new Color(_colors[2].r, _colors[2].g, _colors[2].b, 1.0f);
			_colors[3] = new Color(_colors[3].r, _colors[3].g, _colors[3].b, 0.7f);
			_colors[4] = new Color(_colors[4].r, _colors[4].g, _colors[4].b, 0.03f);
		}
		script.pAnimator.colorAnimation = _colors;
		script.pEmitter.localVelocity = _startingVelocity;
		script.pEmitter.rndVelocity = _randomStartingVelocity;
		
		script.pAnimator.force = _constantForce;
		script.pAnimator.rndForce = _randomConstantForce;
		
		script.totalTime = 0;
		script.changeTime = 0;
		
		script.Loops = _loops;
		script.lifeTime = _emitterLife;
	
		return script;
	}

	/// <summary>
	/// Adds the starting rotation, spin rate and random spin spread to the base mesh factory.
	/// </summary>
	public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, Mesh _mesh, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		AnimParticlesMesh script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _mesh, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager );
		script.pEmitter.rndRotation = _randomStartingRotation;
		script.pEmitter.angularVelocity = _constantRotation;
		script.pEmitter.rndAngularVelocity = _randomConstantRotation;
		return script;
	}	
	
	
	/// <summary>
	/// Builds the emission mesh from a width and height with CreateMesh, then uses the base mesh
	/// factory.
	/// </summary>
	public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _meshWidth, float _meshHeight, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		Mesh meshData = CreateMesh(_meshWidth, _meshHeight);
		AnimParticlesMesh script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, meshData, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager );
		return script;
	}	
	
	/// <summary>
	/// Width-and-height version with the rotation settings.
	/// </summary>
	public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _meshWidth, float _meshHeight, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager )
	{
		AnimParticlesMesh script = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _meshWidth, _meshHeight, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager );
		script.pEmitter.rndRotation = _randomStartingRotation;
		script.pEmitter.angularVelocity = _constantRotation;
		script.pEmitter.rndAngularVelocity = _randomConstantRotation;
		return script;
	}	

	
	/// <summary>
	/// Example with lifeTime 2, deltas of 0.5 and Loops off: on the fourth playing call totalTime
	/// reaches 2.0 and emit goes off. AnimEnds is called on the first call from then on with no
	/// live particles. Looping effects are never stopped here.
	/// </summary>
	public override float Animate(float _deltaTime )
	{
		float deltaTime = base.Animate( _deltaTime );

		if(isPlaying && !isPaused && deltaTime > 0 )
		{
			totalTime += deltaTime;
			changeTime += deltaTime;
			
			if(totalTime >= lifeTime )
			{
				if(!Loops)
				{
					changeTime = 0;
				
					// Set on every call past lifeTime; the parameterless Play is where it is
					// turned back on.
					pEmitter.emit = false;
					
					if(pEmitter.particleCount <= 0) // wait for all the particles to die.
					{
						AnimEnds();
					}
				}
			}
		}
		
		
		return deltaTime;
	}
	
	/// <summary>
	/// Unlike the parameterless Play, this overload neither resets the timers nor turns emit on.
	/// </summary>
	public override void Play( float _delay, bool _recurseToChildren )
	{
		base.Play( _delay, _recurseToChildren );
		pEmitter.enabled = true;
	}
	
	/// <summary>
	/// After the effect has ended the timers start over, so a replay runs a full lifeTime. If time
	/// has run out but the effect has not ended yet, emit stays off.
	/// </summary>
	public override void Play()
	{
		if(hasEnded)
		{
			totalTime = 0;
			changeTime = 0;
		}
		if(totalTime < lifeTime)
		{
			pEmitter.emit = true;
		}
		base.Play();
		pEmitter.enabled = true;
	}
	
	public override void Stop()
	{
		// stop the animation and then set time to 0.
		base.Stop();

		changeTime = 0;
		totalTime = 0;
	}
	
	public override void Pause()
	{
		base.Pause();
		pEmitter.enabled = false; // don't want to emit new particles
	}
	
	/// <summary>
	/// Maps the enum to a built-in particle shader by name; other values fall back to Additive.
	/// </summary>
	public Shader GetParticleShader( ParticleShaderEnum _type )
	{
		switch(_type )
		{
		case ParticleShaderEnum.additive:
			return Shader.Find("Particles/Additive");
		
		case ParticleShaderEnum.additive_soft:
			return Shader.Find("Particles/Additive (Soft)");
		
		case ParticleShaderEnum.alpha_blended:
			return Shader.Find("Particles/Alpha Blended");
		
		case ParticleShaderEnum.multiply_double:
			return Shader.Find("Particles/Multiply (Double)");
		
		default:
		    return Shader.Find("Particles/Additive");
		}
	}
	
	/// <summary>
	/// Creates a flat mesh of the given width and height, facing towards the camera.
	/// </summary>
	protected static Mesh CreateMesh( float _width, float _height )
	{
		// Eight vertices: the four corners of a _width by _height rectangle in the XY plane at z =
		// 0 (0 to 3), then the midpoints of its top, bottom, left and right edges (4 to 7).
		Vector3[] points = new Vector3[8];
		Vector3[] normals = new Vector3[8];
		Vector2[] uvs = new Vector2[8];
		int[] elements = new int[12];
		
		float overlap = 0.0f;
		
		// setup initial points
		points[0] = new Vector3(0.0f, 0.0f, 0.0f); 
		points[1] = new Vector3( _width + overlap, 0.0f, 0.0f); 
		points[2] = new Vector3(0.0f, _height + overlap, 0);
		points[3] = new Vector3(_width, _height, 0);
		points[4] = new Vector3( _width / 2, _height, 0);
		
		points[5] = new Vector3( (_width + overlap) / 2, 0, 0);
		points[6] = new Vector3(0, (_height + overlap) / 2, 0);
		points[7] = new Vector3(_width, _height / 2, 0);
		
		// normals face back for front facing
		for( int index = 0; index < normals.Length; index++ )
		{
			normals[index] = (Vector3.back);
		}
		
		
		// UV points - full image mapping
		uvs[0] = new Vector2( 0.0f, 0.0f );
		uvs[1] = new Vector2( 1.0f, 0.0f );
		uvs[2] = new Vector2( 0.0f, 1.0f );
		uvs[3] = new Vector2( 1.0f, 1.0f );
		
		// The midpoint vertices reuse the corner UVs in the same order, not values matching their
		// positions.
		uvs[4] = new Vector2( 0.0f, 0.0f );
		uvs[5] = new Vector2( 1.0f, 0.0f );
		uvs[6] = new Vector2( 0.0f, 1.0f );
		uvs[7] = new Vector2( 1.0f, 1.0f );
		
		// setup the elements - one triangle along each edge
		elements[0] = 0;
		// With width 2 and height 1, the first triangle is (0,0), (2,0) and (1,0): two corners and
		// the midpoint of the edge between them.
		elements[1] = 1;
		elements[2] = 5;
		
		elements[3] = 1;
		elements[4] = 3;
		elements[5] = 7;
		
		elements[6] = 3;
		elements[7] = 2;
		elements[8] = 4;
		
		elements[9] = 2;
		elements[10] = 0;
		elements[11] = 6;
		
		// setup render mesh
		Mesh mesh = new Mesh();
		
		// Vertices are set before triangles, because a Unity mesh rejects triangle indices beyond
		// its vertex count.
		mesh.vertices = points;
		mesh.triangles = elements;
		mesh.uv = uvs;
		mesh.normals = normals;
		
		return mesh;
	}
	
	/// <summary>
	/// Frees the prefab's particle components and the per-instance material before calling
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
