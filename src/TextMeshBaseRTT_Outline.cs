using UnityEngine;

// RTT version of TextMeshBase
public class TextMeshBaseRTT_Outline : TextMeshBaseRTT
{
	/// <summary>
	/// Draws the text with eight one-pixel copies in outlineColor around it.
	/// </summary>
	protected Color outlineColor = Color.black;

	// Use CreateNew to create a new TextMeshBaseRTT
	public TextMeshBaseRTT_Outline()
	{

	}

	/// <summary>
	/// A changed colour takes effect only on the next Text assignment.
	/// </summary>
	public Color OutlineColor
	{ get { return outlineColor; } set { outlineColor = value; } }

	/**
	* Text property
	* Used to redraw the texture centaining the text we've specifed here.
	*/
	public string Text
	{
		get { return text; }
		set
		{
			// Now change the TextMeshBase object at our stapleParent reference point
			text = value;

			// The staple parent is recreated only if the reference is null; the base class uses
			// the stapleDestroyed flag for this instead.
			if (stapleParent == null)
			{
				stapleParent = TextMeshBase.CreateNew(font);
				stapleParent.Width = textWidth;
				((TextMeshBase)stapleParent).DefaultColor = textColor;
			}

			((TextMeshBase)stapleParent).Text = value;
			((TextMeshBase)stapleParent).NormalisePosition();

			float outlineOffset = 1.0f / 30.0f;
			string stripped = TextMeshBase.StripColorCodes(value);
			float[] offsets = new float[]{ -outlineOffset, 0, outlineOffset };
			for (int xpos = 0; xpos < 3; xpos++)
			{
				for (int ypos = 0; ypos < 3; ypos++)
				{
					// Skip in the middle
					if (xpos == 1 && ypos == 1)
						continue;
					
					// Create an outline out of text, so that it looks a little more impactful
					TextMeshBase outline = TextMeshBase.CreateNew(font);
					// A tag carries r,g,b,a as floats; pure white would be replaced by the default
					// colour in ColorText.
					outline.Text = "!#" + outlineColor.r + ","
						+ outlineColor.g + ","
						+ outlineColor.b + ","
						+ outlineColor.a + "#!" + stripped;
					stapleParent.AddChild(outline);
					// The 3x3 offset grid without its centre gives eight copies one pixel apart,
					// placed behind the text at z -0.2.
					outline.transform.position = stapleParent.transform.position + new Vector3(offsets[xpos], offsets[ypos], -0.2f);
				}
			}

			// Resize
			height = stapleParent.Height;
			SetupRenderObjects(-1);
			
			// Redraw
			Render(RenderManager.GetRenderCamera());
			
			// Remove the stapleParent
			textWidth = stapleParent.Width;
			textColor = ((TextMeshBase)stapleParent).DefaultColor;
			stapleParent.Visible = false;
			stapleParent.Destroy();
			
			RenderManager.RemoveFromRenderList(this);
			
			// Position ourselves and get ready to input text
			SetTextScroll(0);

		}
	}

	// Create a new instance of this class
	public static TextMeshBaseRTT_Outline CreateNew(Color _outlineColor)
	{
		return CreateNew("fonts/Arial 24", _outlineColor);
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT_Outline CreateNew(string _fontPath, Color _outlineColor)
	{
		return CreateNew((Font)Resources.Load(_fontPath), _outlineColor);
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT_Outline CreateNew(Font _font, Color _outlineColor)
	{
		GameObject obj = new GameObject();
		TextMeshBaseRTT_Outline tmb = (TextMeshBaseRTT_Outline)obj.AddComponent(typeof(TextMeshBaseRTT_Outline));
		tmb.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)tmb.stapleParent).Text = "none";
		tmb.font = _font;
		tmb.Width = 800;
        tmb.Height = 600;
		tmb.outlineColor = _outlineColor;
		
		// Set our name correctly
		tmb.name = "TextMeshBaseRTT_Outline";
		
		tmb.SetupRenderObjects(-1);
		return tmb;
	}
}
