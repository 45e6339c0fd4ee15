/*
 * Provides an invisible clickable area, with no art and no sounds, whose hit shape is a mesh
 * collider. One CreateNew wires a GhostButton and ButtonAttach onto a new GameObject around a
 * given mesh; the other builds a rectangle mesh and forwards to the first. Mouse-over shows the
 * tooltip when one is set, mouse-out hides it, and the press and look hooks do nothing here.
 */
using UnityEngine;
using System.Collections.Generic;

public class GhostButton : ButtonBase
{
	public static GhostButton CreateNew(Mesh _collisionMesh)
	{
		//create parent objects for activity
		GameObject go = new GameObject("LayerToggleButton");
		GhostButton button = (GhostButton)go.AddComponent(typeof(GhostButton));
		// ButtonAttach goes on the same GameObject and is pointed back at the button below.
		ButtonAttach buttonAttach =(ButtonAttach)button.gameObject.AddComponent(typeof(ButtonAttach));
		
		MeshCollider meshCollider = (MeshCollider)button.gameObject.AddComponent(typeof(MeshCollider));
		// The collider alone defines where clicks land; no renderer is added.
		meshCollider.sharedMesh = _collisionMesh;
		
		buttonAttach.Button = button;	
		
		// Turned off so the invisible area plays no sounds.
		button.PlaySounds = false;
		
		return button;
	}
	
	public static GhostButton CreateNew(float _width, float _height)
	{
		List<Vector2> _vertices = new List<Vector2>();
		List<int> _triangles = new List<int>();
		
		// Vector3 values go into a Vector2 list, so the z of 0 is dropped; corners go in the order
		// (0,0), (w,0), (0,h), (w,h).
		_vertices.Add(new Vector3(0, 0, 0));
		_vertices.Add(new Vector3(_width, 0, 0));
		_vertices.Add(new Vector3(0, _height, 0));
		_vertices.Add(new Vector3(_width, _height, 0));
		
		// Triangles (0, 2, 3) and (0, 3, 1) split the rectangle along its diagonal from (0,0) to
		// (w,h).
		_triangles.Add(0);
		_triangles.Add(2);
		_triangles.Add(3);
		
		_triangles.Add(0);
		_triangles.Add(3);
		_triangles.Add(1);
		
		// The same vertex list is passed as both of the first two arguments before the mesh goes
		// to the mesh-based overload.
		return GhostButton.CreateNew(SpriteLoader.GetSpriteLoader().CreateMeshPlane(_vertices, _vertices, _triangles));
	}
	
	public override void MouseOver()
	{
		// A tooltip of length 0 shows nothing, yet MouseOut still queues a hide event.
		if(tooltip.Length > 0)
			EventManager.AddEvent(new ShowMouseOverButtonEvent(tooltip, this));
	
	}

	public override void MouseOut()
	{
		EventManager.AddEvent(new HideMouseOverButtonEvent());
	}

	/// <summary>
	/// Virtual and empty, so subclasses can override it to respond to a press.
	/// </summary>
	public virtual void MouseDown()
	{
			 
	}

	public override void MouseUp()
	{
	}

	public override void LookDisabled()
	{
		 
	}

	public override void LookEnabled()
	{
		 
	}
}
