using UnityEngine;

// RTT version of TextMeshBase
public class TextMeshBaseRTT_DropShadow : TextMeshBaseRTT
{
	/// <summary>
	/// Same as the outline variant: eight copies of the text in outlineColor, one at each offset
	/// around the original.
	/// </summary>
	protected Color outlineColor = Color.black;
	
	// Use CreateNew to create a new TextMeshBaseRTT
	public TextMeshBaseRTT_DropShadow()
	{

	}
	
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

			// This variant never sets stapleDestroyed, so it rebuilds the staple parent only when
			// the reference is null.
			if (stapleParent == null)
			{
				stapleParent = TextMeshBase.CreateNew(font);
				stapleParent.Width = textWidth;
				((TextMeshBase)stapleParent).DefaultColor = textColor;
			}

			((TextMeshBase)stapleParent).Text = value;
			((TextMeshBase)stapleParent).NormalisePosition();

			float outlineOffset = 1.0f / 30.0f;
			// Colour tags are stripped so that every outline copy is drawn entirely in
			// outlineColor.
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
					// The outline colour is written as a colour tag; its components are floats
					// from 0 to 1.
					outline.Text = "!#" + outlineColor.r + ","
						+ outlineColor.g + ","
						+ outlineColor.b + ","
						+ outlineColor.a + "#!" + stripped;
					stapleParent.AddChild(outline);
					// Each of the eight surrounding copies sits one pixel away and is pushed 0.2
					// back in z, so it is drawn behind the main text.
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
	public static TextMeshBaseRTT_DropShadow CreateNew(Color _outlineColor)
	{
		return CreateNew("fonts/Arial 24", _outlineColor);
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT_DropShadow CreateNew(string _fontPath, Color _outlineColor)
	{
		return CreateNew((Font)Resources.Load(_fontPath), _outlineColor);
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT_DropShadow CreateNew(Font _font, Color _outlineColor)
	{
		GameObject obj = new GameObject();
		TextMeshBaseRTT_DropShadow tmb = (TextMeshBaseRTT_DropShadow)obj.AddComponent(typeof(TextMeshBaseRTT_DropShadow));
		tmb.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)tmb.stapleParent).Text = "none";
		tmb.font = _font;
		tmb.Width = 800;
		tmb.Height = 600;
		tmb.outlineColor = _outlineColor;
		
		// Set our name correctly
		tmb.name = "TextMeshBaseRTT_DropShadow";
		
		tmb.SetupRenderObjects(-1);
		return tmb;
	}
}
