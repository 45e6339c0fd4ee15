/*
 * Converts between Unity colours and hue, saturation and brightness, with hue as a fraction of a
 * full turn; grey input gets hue 0.
 */
using UnityEngine;

/// <summary>
/// A colour as hue, saturation and brightness, each from 0 to 1, plus alpha. ToColor wraps the hue,
/// so a shifted hue outside 0 to 1 still gives a colour.
/// </summary>
public struct HSBColor
{
	public float h;
	public float s;
	public float b;
	public float a;

	public HSBColor(float _h, float _s, float _b, float _a)
	{
		h = _h;
		s = _s;
		b = _b;
		a = _a;
	}

	public static HSBColor FromColor(Color _color)
	{
		float max = Mathf.Max(_color.r, Mathf.Max(_color.g, _color.b));
		float min = Mathf.Min(_color.r, Mathf.Min(_color.g, _color.b));
		float delta = max - min;

		float hue = 0f;
		if (delta > 0f)
		{
			// Blue (0,0,1) takes the last branch: 4 divided by 6, about 0.667.
			if (max == _color.r)
			{
				hue = (_color.g - _color.b) / delta;
			}
			else if (max == _color.g)
			{
				hue = (_color.b - _color.r) / delta + 2f;
			}
			else
			{
				hue = (_color.r - _color.g) / delta + 4f;
			}
			hue /= 6f;
			// (1,0,0.5) gives -0.5 divided by 6, which wraps to about 0.917.
			if (hue < 0f)
			{
				hue += 1f;
			}
		}

		float saturation = max > 0f ? delta / max : 0f;

		return new HSBColor(hue, saturation, max, _color.a);
	}

	public Color ToColor()
	{
		// Keeps only the fraction: 1.25 becomes 0.25 and -0.25 becomes 0.75.
		float hue = h - Mathf.Floor(h);
		float value = b;
		if (s <= 0f)
		{
			return new Color(value, value, value, a);
		}

		float sector = hue * 6f;
		// The % 6 maps a hue*6 that rounds to exactly 6 back to sector 0.
		int i = (int)Mathf.Floor(sector) % 6;
		float f = sector - Mathf.Floor(sector);
		float p = value * (1f - s);
		float q = value * (1f - s * f);
		float t = value * (1f - s * (1f - f));

		switch (i)
		{
			case 0: return new Color(value, t, p, a);
			// h 0.25, s 1, b 1 gives sector 1, f 0.5, q 0.5, p 0, so the colour is (0.5, 1, 0).
			case 1: return new Color(q, value, p, a);
			case 2: return new Color(p, value, t, a);
			case 3: return new Color(p, q, value, a);
			case 4: return new Color(t, p, value, a);
			default: return new Color(value, p, q, a);
		}
	}
}
