using UnityEngine;
using System;
using System.Collections.Generic;

public class TextMeshBase : DDGameObject
{
	protected string text;
	protected TextMesh mesh;
	protected DDTextAlignment alignment;
	protected float magicScale = 1.0f / 3.0f;

	// This is usually all we do for child classes
	// Have a look at TextToggleButton for usage
	protected Color defaultColor = Color.white;

	// Protected Constructor
	// Use CreateNew to create a new TextMeshBase object
	protected TextMeshBase()
	{

	}

	/**
	* Text property
	* allows us to change the text without having to do much else
	* This can also change the material colour by writing !#r,g,b,a#! (without the '!') to draw from r,g,b,a colours.
	* After the #! it will draw the remaining text as whatever the DefaultColor is
	*/
	public string Text
	{
		get { return text; }
		set
		{
			name = "TextMeshBase_" + value;
			text = value;
			// If we have text
			if (text != null)
			{
				// Destroy all children, we're going to make new ones
				foreach (DDGameObject o in GetChildren.ToArray())
				{
					// Every rebuild throws away the previous line or colour children, so setting
					// Text repeatedly never stacks old runs under the new ones.
					o.Destroy();
				}

				// Check if we need to wrap words
				if (TextManager.getTextManager().StringWidth(text, Font) > base.Width || text.Contains("\n") || alignment != DDTextAlignment.left)
				{
					// Wrapping takes precedence over colour tags, so a wrapped line with tags is
					// split into lines first and each line's own Text setter then handles its
					// tags.
					mesh.text = string.Empty;
					WrapText();
				}
				// Check if we need to colour words
				else if (text.Contains("!#"))
				{
					mesh.text = string.Empty;
					ColorText();
				}
				else
				{
					mesh.text = text;
					Material.color = defaultColor;
				}
			}
		}
	}

	/**
	* TextMesh property
	*/
	public TextMesh TextMesh
	{
		get { return mesh; }
		set
		{
			mesh = value;
			Text = text;
		}
	}

	/**
	* Height property
	* overrides GameObject height.
	* We can do it smarter with TextMeshes
	*/
	public override float Height
	{
		get
		{
			// With children the size is measured from the spread of the line or colour pieces,
			// because this object's own mesh text is emptied.
			if (GetChildren.Count > 0)
			{
				float topY = GetChildren[0].transform.position.y;
				float bottomY = GetChildren[0].transform.position.y;
				foreach (TextMeshBase t in GetChildren)
				{
					if (t.transform.position.y > topY)
					{
						topY = t.transform.position.y;
					}

					// A line's bottom is its y minus its height; the lowest of those gives the
					// block's bottom edge.
					if (t.transform.position.y - t.Height <= bottomY)
					{
						bottomY = t.transform.position.y - t.Height;
					}
				}

				return topY - bottomY;
			}
			else
			{
				return mesh.renderer.bounds.size.y;
			}
		}
		set { base.Height = value; }
	}

	/**
	* Width property
	* overrides GameObject width
	* We can get the blunt bounding box AABB of the MeshRenderer to return an actual on-screen width instead of keeping track of it ourselves and not wrapping
	*/
	public override float Width
	{
		get
		{
			if (GetChildren.Count > 0)
			{
				float rightX = GetChildren[0].transform.position.x;
				float leftX = GetChildren[0].transform.position.x;
				foreach (TextMeshBase t in GetChildren)
				{
					// The right edge is the furthest child start plus that child's width, so the
					// widest coloured run or line decides the total.
					if (t.transform.position.x + t.Width > rightX)
					{
						rightX = t.transform.position.x + t.Width;
					}

					if (t.transform.position.x <= leftX)
					{
						leftX = t.transform.position.x;
					}
				}

				return rightX - leftX;
			}
			else
			{
				return mesh.renderer.bounds.size.x;
			}
		}
		set
		{
			// Setting the width re-runs the Text setter, so the wrapping is redone for the new
			// width.
			base.Width = value;
			Text = text;
		}
	}

	public Font Font
	{
		get { return mesh.font; }
		set { mesh.font = value; mesh.font.material.mainTexture.filterMode = FilterMode.Point; }
	}

	public Color DefaultColor
	{ get { return defaultColor; } set { defaultColor = value; Text = text; } }

	public DDTextAlignment Alignment
	{ get { return alignment; } set { alignment = value; Text = text; } }

	// Create a new instance of this class
	public static TextMeshBase CreateNew()
	{
		return CreateNew("fonts/Arial 24");
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBase CreateNew(string _fontPath)
	{
		return CreateNew(TextManager.getTextManager().GetFont(_fontPath));
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBase CreateNew(Font _font)
	{
		GameObject obj = new GameObject();
		TextMeshBase tmb = (TextMeshBase)obj.AddComponent(typeof(TextMeshBase));
		// Width is set before the mesh exists; at that point text is still null, so the Text
		// setter makes no mesh calls.
		tmb.Width = 15.0f;
		TextMesh mesh = (TextMesh)obj.AddComponent(typeof(TextMesh));
		mesh.font = _font;
		mesh.font.material.mainTexture.filterMode = FilterMode.Point;
		// Assigning TextMesh re-applies the current text, so the mesh must be attached before any
		// text is set.
		tmb.TextMesh = mesh;
		obj.AddComponent(typeof(MeshRenderer));
		obj.renderer.material = mesh.font.material;
		// Text is drawn at a third of its native scale; positions in child space are divided by
		// magicScale to undo that, e.g. a 2-unit world offset becomes 6 local units.
		tmb.transform.localScale = new Vector3(tmb.magicScale, tmb.magicScale, 1);

		tmb.name = "TextMeshBase";

		return tmb;
	}
	
	/**
	* WrapText function
	* Manually wraps text with the properties given in the TextManager
	*/
	public void WrapText()
	{
		TextMeshBase lastString = null;

		// For each wrapped string, add them ass children to this object
		foreach (string t in TextManager.getTextManager().GetWrappedStrings(text, base.Width, Font))
		{
			TextMeshBase newString = CreateNew(Font);
			newString.DefaultColor = DefaultColor;
			// Each wrapped line gets the parent width, so its own setter does not wrap it again
			// unless the line still contains a newline or alignment is not left.
			newString.Width = base.Width;
			newString.Text = t;
			AddChild(newString);

			// Align the child to the parent horizontally if we need to
			float offset = 0;
			if (alignment == DDTextAlignment.centre)
			{
				offset = -newString.Width / 2;
				// The centring offset is a world width, so it is converted to local units that are
				// scaled by magicScale.
				offset /= magicScale;
			}
			newString.transform.localPosition = new Vector3(offset, 0, 0);

			// Place each following line below the previous one
			if (lastString != null)
			{
				newString.transform.localPosition = new Vector3(offset,
					(lastString.transform.localPosition.y - lastString.Height * (1f / magicScale)), 0);
			}
			lastString = newString;
		}
	}

	/**
	* ColorText function
	* Allows to add colour mid-text
	*/
	public void ColorText()
	{
		// The tag syntax is !#r,g,b,a#!; an opening tag with no closing #! makes IndexOf return
		// -1, and the Substring call then throws.
		string full_Text = text.ToString();
		
		TextMeshBase lastString = null;
		while (full_Text.Length > 0)
		{
			// Default colour unless we specify it otherwise
			Color nextColour = DefaultColor;

			// Have we started
			if (full_Text.IndexOf("!#") == 0)
			{
				// Extract the colour info
				nextColour = TextManager.getTextManager().ParseColor(full_Text.Substring(2, full_Text.IndexOf("#!") - 2));
				full_Text = full_Text.Substring(full_Text.IndexOf("#!") + 2);
			}

			TextMeshBase newString = CreateNew(TextMesh.font);
			newString.Width = base.Width;
			newString.DefaultColor = DefaultColor;
			if (full_Text.Contains("!#"))
			{
				// Strip this string up until the next colour change
				newString.Text = full_Text.Substring(0, (full_Text.IndexOf("!#")));

				// Strip the rest of the string for the next cycle.
				full_Text = full_Text.Substring(full_Text.IndexOf("!#"));
			}
			else
			{
				// Strip this string as the rest of the string
				newString.Text = full_Text.ToString();

				// Strip the rest of the string for the next cycle. There is none. So we kill the loop
				full_Text = string.Empty;
			}

			AddChild(newString);

			// Set the material colour of the new child
			if (nextColour == Color.white)
			{
				nextColour = defaultColor;
			}
			Material mat = newString.Material;
			mat.color = nextColour;

			// Position the child to the next character
			newString.transform.localPosition = Vector3.zero;
			if (lastString != null)
			{
				// Each run starts where the previous run's measured string width ends, converted
				// into local units.
				newString.transform.localPosition = lastString.transform.localPosition + new Vector3((TextManager.getTextManager().StringWidth(lastString.text, lastString.Font) * (1f / magicScale)), 0, 0);
			}
			lastString = newString;
		}
	}

	/**
	* StripColorCodes static function
	* Removes the color tags in the given string
	*/
	public static string StripColorCodes(string _startString)
	{
		string _noColors = new string(_startString.ToCharArray());
		// Every !# is paired with the first #! in the string, so tags must be well formed or
		// Remove will throw.
		while (_noColors.Contains("!#"))
		{
			int startpos = _noColors.IndexOf("!#");
			int endpos = _noColors.IndexOf("#!");
			_noColors = _noColors.Remove(startpos, (endpos + 2) - startpos);
		}

		return _noColors;
	}
	
	// Destroy this object and it's children
	public override void Destroy()
	{
		Destroy(mesh);
		
		base.Destroy();
	}

	// Rounds the position for use with RTTs
	// Needs to normalise to pixel coords - so that it matches up with the texture exactly
	public void NormalisePosition()
	{
		// One pixel is 1/30 of a world unit; rounding to that grid keeps the text aligned with the
		// render texture texels.
		float pixelWidth = 1.0f / 30.0f;
		float xpos = Mathf.Round(transform.position.x / pixelWidth);
		xpos = xpos * pixelWidth;
		
		float ypos = Mathf.Round(transform.position.y / pixelWidth);
		ypos = ypos * pixelWidth;
		
		transform.position = new Vector3(xpos, ypos, transform.position.z);
	}
}
