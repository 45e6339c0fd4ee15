/*
 * Holds a textured quad sprite. It sizes the quad through transform scale, snaps its position to a
 * 1/30 world-unit grid, swaps materials obtained from SpriteLoader, and rewrites the quad's four
 * UVs. When the texture is anchored, setting Width recomputes the UVs, so the visible part of the
 * texture grows or shrinks instead of stretching. SetTextureAnchor must be called first to record
 * the reference scale and turn anchoring on, and uvOffsets, textureWidth and textureHeight must
 * already be set.
 */
using System;
using UnityEngine;

public class SpriteBase : DDGameObject {

	public float textureWidth;
	public float textureHeight;
	public float anchorScale;
	/// <summary>
	/// Source rectangle in texture pixels: x left, y one vertical edge, z right, w the other
	/// vertical edge; CalculateNewUVs divides by textureWidth and textureHeight to get UVs.
	/// </summary>
	public Vector4 uvOffsets;
	public string textureName;
	
	protected bool anchorTexture;
	protected bool anchorLeft;
	protected Material myMat;

	public SpriteBase() {
	}

	/// <summary>
	/// The getter reads the renderer's world-space bounds, while the setter writes local X scale,
	/// so a value read back matches the one set only when mesh size and parent scale make the two
	/// equal.
	/// </summary>
	public override float Width {
		get {
			return renderer.bounds.size.x;
		}
		set {
			transform.localScale = new Vector3(value, transform.localScale.y, transform.localScale.z);
			if(anchorTexture) {
				CalculateNewUVs();
			}
		}
	}
	
    public override void Awake()
    {
        SetupDDGameObject();
    }

	public override float Height {
		get {
			if(renderer == null) {
				Debug.Log(name + " : Sprite.get_height fail (no renderer)");
				
				return 0.0f;
			}
			return renderer.bounds.size.y;
		}
		set {
			transform.localScale = new Vector3(transform.localScale.x, value, transform.localScale.z);
		}
	}

	public override void Destroy() {
		// A mesh is an asset that is not freed with its GameObject, so the quad's mesh is
		// destroyed explicitly before the base teardown.
		MeshFilter meshFilter = (MeshFilter)GetComponent("MeshFilter");

		if(meshFilter != null) {
			GameObject.Destroy(meshFilter.sharedMesh);
		}

        base.Destroy();
    }

	public void NormalisePosition()
	{
        // Rounds each coordinate to the nearest multiple of 1/30: x 1.01 becomes 30.3, then 30,
        // then 1.0. Z is left unchanged.
        float resMultiplier = 1.0f / 30.0f;

		float newX = Mathf.Round(transform.position.x / resMultiplier);
        newX *= resMultiplier;

		float newY = Mathf.Round(transform.position.y / resMultiplier);
        newY *= resMultiplier;

		transform.position = new Vector3(newX, newY, transform.position.z);
	}

	// Sets material based on texture name
	public virtual void SetTexture(string _textureName) {
 
		if(renderer != null) {
			renderer.material = SpriteLoader.GetSpriteLoader().GetMaterial(_textureName, 0);
			// The name is stored only when a renderer exists; SetColor later uses it to reload the
			// material.
			textureName = _textureName;
		}
	}

	public virtual void SetTexture(Texture _texture) {
		if(renderer != null) {
			Debug.Log("Setting sprite textures this way is probably shit now...");
		}
	}

	public virtual void SetColor(Color _color) {
		if(renderer != null)
        {
            // Partly transparent colours only tint the existing material, while opaque colours
            // replace the material with one from SpriteLoader.
            if (_color.a < 1.0f)
            {
                 Material.color = _color;
            }
            else
            {
                if (myMat != null)
                {
                    // Destroys the previously held material before it is replaced.
                    UnityEngine.Object.Destroy(myMat);
                    myMat = null;
                }

                if (textureName != null)
                {
                    renderer.material = SpriteLoader.GetSpriteLoader().GetMaterial(textureName, 0, _color);
                }
                else
                {
                    // textureName is filled only by SetTexture(string), so sprites textured any
                    // other way take this fallback, which builds the coloured material from the
                    // shared one.
                    Debug.Log("TextureName is null in " + this + " - " + Environment.StackTrace);
                    renderer.material = SpriteLoader.GetSpriteLoader().GetMaterialWithColor(renderer.sharedMaterial, _color);
                }
            }
        }
	}

	public virtual void SetUVs(Vector2[] _uvData) {
		// Exactly four UVs are required, one per quad corner; any other length is ignored.
		if(_uvData.Length != 4) return;
		
		MeshFilter meshFilter = (MeshFilter)GetComponent("MeshFilter");

        if (meshFilter != null)
        {
            // Writes to the shared mesh, so every renderer using the same mesh picks up the new
            // UVs.
            meshFilter.sharedMesh.uv = _uvData;
        }
	}

	// Anchors one side of the texture, the effect will be for the texture to grow instead of stretch when object is resized
	public virtual void SetTextureAnchor(bool _anchored, bool _anchorLeft) {

		anchorTexture = _anchored;
		anchorLeft = _anchorLeft;

		if(anchorTexture) {
			// The current X scale becomes the reference that CalculateNewUVs divides by, so
			// anchoring should be set after the sprite has its starting width.
			anchorScale = transform.localScale.x;
		}
	}
	
	protected virtual void CalculateNewUVs() {
		// Scales the pixel width of the source rectangle by how much the sprite has been
		// stretched. With x 0, z 32, anchorScale 1 and a new scale of 2, uvDiff is 64, and on a
		// 128-wide texture a left anchor spans U 0 to 0.5.
		float scaleDiff = transform.localScale.x / anchorScale;
		float uvDiff = uvOffsets.z - uvOffsets.x;
		uvDiff *= scaleDiff;

		if(anchorLeft) {
			Vector2[] newUVs = new Vector2[4];
			// Corner order is bottom-left, bottom-right, top-left, top-right by the uvOffsets
			// edges, and the left edge stays fixed.
			newUVs[0] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.y / textureHeight);
			newUVs[1] = new Vector2((uvOffsets.x + uvDiff) / textureWidth, uvOffsets.y / textureHeight);
			newUVs[2] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.w / textureHeight);
			newUVs[3] = new Vector2((uvOffsets.x + uvDiff) / textureWidth, uvOffsets.w / textureHeight);
			SetUVs(newUVs);
		}
		else {
			Vector2[] newUVs = new Vector2[4];
			// Mirror of the left-anchored case: the right edge z stays fixed and the left edge
			// moves by uvDiff.
			newUVs[0] = new Vector2((uvOffsets.z - uvDiff) / textureWidth, uvOffsets.y / textureHeight);
			newUVs[1] = new Vector2(uvOffsets.z / textureWidth, uvOffsets.y / textureHeight);
			newUVs[2] = new Vector2((uvOffsets.z - uvDiff) / textureWidth, uvOffsets.w / textureHeight);
			newUVs[3] = new Vector2(uvOffsets.z / textureWidth, uvOffsets.w / textureHeight);
			SetUVs(newUVs);
		}
	}
}
