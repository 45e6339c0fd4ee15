using UnityEngine;

public class HueRotator
{
	protected HueRotator()
	{
	}

	/// <summary>
	/// This changes the hue of the texture and returns a new one. This is a somewhat slow function, so use it sparingly.
	/// </summary>
	/// <returns>
	/// The new texture.
	/// </returns>
	public static Texture2D ShiftTextureHue(Texture2D origTex, float _hueShift)
	{
		// Always builds an uncompressed RGBA32 texture with no mipmaps, whatever the source
		// format, so the caller owns a fresh texture and the source is left untouched.
		Texture2D newTex = new Texture2D(origTex.width, origTex.height, TextureFormat.RGBA32, false);
		Color[] newColor = origTex.GetPixels(0,0,origTex.width, origTex.height);

		for (int i = 0; i < newColor.Length; i++)
		{
			HSBColor newHSB = HSBColor.FromColor(newColor[i]);
			// Only hue moves; saturation and brightness stay.
			newHSB.h = newHSB.h + _hueShift;
			newColor[i] = newHSB.ToColor();
		}

		newTex.SetPixels(0, 0, origTex.width, origTex.height, newColor);
		// Without Apply the SetPixels changes stay on the CPU copy and never reach the GPU.
		newTex.Apply ();

		return newTex;
	}
}
