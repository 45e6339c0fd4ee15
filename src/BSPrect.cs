/*
 * Partitions a rectangle (minX, minY, maxX, maxY) into a binary tree whose hole-free leaves cover
 * the area around rectangular holes. Construction recurses through Split, which cuts along a hole
 * edge that no hole straddles. CreateSprites and CreateColliders walk the tree and emit one paper
 * sprite or box collider per hole-free leaf, and Destroy removes those sprites recursively.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
internal class BSPrect
{
	/// <summary>
	/// Children get subsets of these vectors, unclipped; this node keeps the caller's list itself.
	/// </summary>
	protected List<Vector4> holes;
	protected Vector4 rect;
	protected BSPrect left;
	protected BSPrect right;
	protected BSPrect parent;
	public bool error;
	protected SpriteBase sprite;
	public BSPrect(Vector4 _rect, BSPrect _parent, List<Vector4> _holes) : base()
	{
		rect = _rect;
		holes = _holes;
		left = null;
		right = null;
		parent = _parent;
		sprite = null;
		error = false;
		if (rect.x >= rect.z || rect.y >= rect.w)
		{
			Debug.Log("Degenerate rectangle: " + rect.ToString());
		}
		// No holes makes a leaf to fill. A single hole equal to rect means the node is all hole,
		// so it gets no children and no sprite. Anything else is split, and error means no valid
		// split was found.
		if (holes.Count == 0)
		{
			error = false;
		}
		else if (holes.Count > 1)
		{
			error = Split();
		}
		else if (holes[0] != rect)
		{
			error = false;
			error = Split();
		}
	}
	/// <summary>
	/// Returns false on the first cut whose two children both succeed, and true once every hole
	/// edge has been tried; a failed child pair is discarded before the next try.
	/// </summary>
	protected bool Split()
	{
		for (int i = 0; i < holes.Count; ++i)
		{
			Vector4 hole = holes[i];
			List<Vector4> lowerHoles = new List<Vector4>();
			List<Vector4> upperHoles = new List<Vector4>();
			// Each hole edge strictly inside rect is a candidate cut. Example: rect (0,0,10,10)
			// with hole (4,4,6,6) cuts at x=4, y=4, x=6 and y=6 in turn, giving leaves (0,0,4,10),
			// (4,0,10,4), (6,4,10,10) and (4,6,6,10), plus a node equal to the hole.
			if (hole.x > rect.x)
			{
				foreach (Vector4 other in holes)
				{
					if (other.z <= hole.x)
					{
						lowerHoles.Add(other);
					}
					else if (other.x >= hole.x)
					{
						upperHoles.Add(other);
					}
				}
				// Every hole must fall wholly on one side; a straddling hole is in neither list
				// and blocks this cut.
				if (lowerHoles.Count + upperHoles.Count == holes.Count)
				{
					left = new BSPrect(new Vector4(rect.x, rect.y, hole.x, rect.w), this, lowerHoles);
					right = new BSPrect(new Vector4(hole.x, rect.y, rect.z, rect.w), this, upperHoles);
					if (left.error || right.error)
					{
						left = null;
						right = null;
					}
					else
					{
						return false;
					}
				}
			}
			lowerHoles.Clear();
			upperHoles.Clear();
			if (hole.y > rect.y)
			{
				foreach (Vector4 other in holes)
				{
					if (other.w <= hole.y)
					{
						lowerHoles.Add(other);
					}
					else if (other.y >= hole.y)
					{
						upperHoles.Add(other);
					}
				}
				if (lowerHoles.Count + upperHoles.Count == holes.Count)
				{
					left = new BSPrect(new Vector4(rect.x, rect.y, rect.z, hole.y), this, lowerHoles);
					right = new BSPrect(new Vector4(rect.x, hole.y, rect.z, rect.w), this, upperHoles);
					if (left.error || right.error)
					{
						left = null;
						right = null;
					}
					else
					{
						return false;
					}
				}
			}
			lowerHoles.Clear();
			upperHoles.Clear();
			if (hole.z < rect.z)
			{
				foreach (Vector4 other in holes)
				{
					if (other.z <= hole.z)
					{
						lowerHoles.Add(other);
					}
					else if (other.x >= hole.z)
					{
						upperHoles.Add(other);
					}
				}
				if (lowerHoles.Count + upperHoles.Count == holes.Count)
				{
					left = new BSPrect(new Vector4(rect.x, rect.y, hole.z, rect.w), this, lowerHoles);
					right = new BSPrect(new Vector4(hole.z, rect.y, rect.z, rect.w), this, upperHoles);
					if (left.error || right.error)
					{
						left = null;
						right = null;
					}
					else
					{
						return false;
					}
				}
			}
			lowerHoles.Clear();
			upperHoles.Clear();
			if (hole.w < rect.w)
			{
				foreach (Vector4 other in holes)
				{
					if (other.w <= hole.w)
					{
						lowerHoles.Add(other);
					}
					else if (other.y >= hole.w)
					{
						upperHoles.Add(other);
					}
				}
				if (lowerHoles.Count + upperHoles.Count == holes.Count)
				{
					left = new BSPrect(new Vector4(rect.x, rect.y, rect.z, hole.w), this, lowerHoles);
					right = new BSPrect(new Vector4(rect.x, hole.w, rect.z, rect.w), this, upperHoles);
					if (left.error || right.error)
					{
						left = null;
						right = null;
					}
					else
					{
						return false;
					}
				}
			}
			lowerHoles.Clear();
			upperHoles.Clear();
		}
		return true;
	}
	public void Destroy()
	{
		if (sprite != null)
		{
			sprite.Destroy();
		}
		if (left != null)
		{
			left.Destroy();
		}
		if (right != null)
		{
			right.Destroy();
		}
	}
	public void CreateSprites()
	{
		if (holes.Count == 0)
		{
			Debug.Log("Rect: " + rect.ToString());
			// The sprite is sized to the leaf and placed at its min corner at depth -6.
			sprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(rect.z - rect.x, rect.w - rect.y, 0);
			sprite.transform.position = new Vector3(rect.x, rect.y, -6f);
		}
		else
		{
			if (left != null)
			{
				left.CreateSprites();
			}
			if (right != null)
			{
				right.CreateSprites();
			}
		}
	}
	public void CreateColliders(DDGameObject _rootObject)
	{
		if (_rootObject == null)
		{
			return;
		}
		if (holes.Count == 0)
		{
			DDGameObject colliderObject = DDGameObject.CreateNew(rect.z - rect.x, rect.w - rect.y);
			BoxCollider collider = (BoxCollider)colliderObject.gameObject.AddComponent(typeof(BoxCollider));
			collider.size = new Vector3(rect.z - rect.x, rect.w - rect.y, 0.1f);
			_rootObject.AddChild(colliderObject);
			// Colliders are centred on the leaf, relative to the root object.
			colliderObject.transform.localPosition = new Vector3(rect.x + (rect.z - rect.x) / 2f, rect.y + (rect.w - rect.y) / 2f, 0f);
		}
		else
		{
			if (left != null)
			{
				left.CreateColliders(_rootObject);
			}
			if (right != null)
			{
				right.CreateColliders(_rootObject);
			}
		}
	}
}
