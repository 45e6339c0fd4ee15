/*
 * Builds a particle effect through AnimParticlesMesh.CreateNew, either on a supplied mesh or on a
 * mesh made from a width and height. Both factories pass the same texture path, colours and
 * settings and differ only in the mesh and in the two particle counts they pass. The class's own
 * constructor is empty; the factories return a plain AnimParticlesMesh.
 */
using UnityEngine;

public class AnimTutorialHighlight : AnimParticlesMesh {
	public AnimTutorialHighlight() {
		
	}	
	
	/// <summary>
	/// Uses the caller's mesh as given and passes a fixed count of 100 in both particle-count
	/// arguments.
	/// </summary>
	public static AnimParticlesMesh CreateNew(Mesh _mesh) {
	
		//colors
		Color startColor = new Color(0.007f, 0.88f, 1, 1);
		Color[] arrayOfStartColors = new Color[5] {startColor, startColor, startColor, startColor, startColor};
		
		// All five start colours are the same value, so the array only fills the five slots the
		// call takes.
		AnimParticlesMesh newTeleportFlash = AnimParticlesMesh.CreateNew(
			"textures/particles/sparkleParticle", 
			0.2f, 
			0.2f, 
			0f,
			0.6f, 
			1f, 
			_mesh, 
			100, 
			100, 
			arrayOfStartColors,
			true,
			new Vector3(0,0.2f,0), 
			new Vector3(0,0.1f,0), 
			new Vector3(0,0,0), 
			new Vector3(0,0,0), 
			ParticleShaderEnum.additive, 
			true,
			1f,
			true	
		);
	
	return newTeleportFlash;
}	
	
		/// <summary>
		/// Makes its mesh from the width and height with CreateMesh, and passes a count scaled to
		/// the mesh size in both particle-count arguments.
		/// </summary>
		public static AnimParticlesMesh CreateNew(float _width, float _height) {
	
			//colors
			Color startColor = new Color(0.007f, 0.88f, 1, 1);
			Color[] arrayOfStartColors = new Color[5] {startColor, startColor, startColor, startColor, startColor};
			
			//Create new mesh
			Mesh mesh = CreateMesh(_width,_height);
			
			// Each dimension is truncated to an int before it is multiplied by 50: width 2.7 and
			// height 1.2 give 50*2 + 50*1 = 150, and any dimension below 1 adds nothing to the
			// count.
			int maxParticles = 50*(int)(_width)+50*(int)(_height);
			
			AnimParticlesMesh newTeleportFlash = AnimParticlesMesh.CreateNew(
				"textures/particles/sparkleParticle", 
				0.2f, 
				0.2f, 
				0f,
				0.6f, 
				1f, 
				mesh, 
				maxParticles, 
				maxParticles, 
				arrayOfStartColors,
				true,
				new Vector3(0,0.2f,0), 
				new Vector3(0,0.1f,0), 
				new Vector3(0,0,0), 
				new Vector3(0,0,0), 
				ParticleShaderEnum.additive, 
				true,
				1f,
				true	
			);
		
		return newTeleportFlash;
	}
	
}
