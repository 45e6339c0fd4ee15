/*
 * Shows an icon button with a text label beside or below it. Either kind of CreateNew builds the
 * button from a sprite name or from a numbered sprite, then adds the label and measures it with a
 * placeholder character. Each finishes by setting Horizontal, whose setter places the label. Text
 * and TextColor forward to the label and ToolTip to the button.
 */
using UnityEngine;

public class StatDisplay : DDGameObject
{
	protected ButtonBase imageButton;
	protected bool horizontal;
	protected TextMeshBase labelText;

	protected StatDisplay()
	{
	}

	public bool Horizontal
	{
		get
		{
			return this.horizontal;
		}
		set
		{
			this.horizontal = value;
			// Horizontal places the label right of the one-unit icon, vertically centred and
			// nudged down by 0.04; otherwise the label is centred across the display's width at a
			// height of 0.1.
			if (this.horizontal)
			{
				this.labelText.transform.localPosition = new Vector3(1f, this.Height / 2f + this.labelText.Height / 2f - 0.04f, -1.25f);
			}
			else
			{
				this.labelText.transform.localPosition = new Vector3(this.Width / 2f - this.labelText.Width / 2f - 0.05f, 0.1f, -1.25f);
			}
		}
	}

	public virtual string Text
	{
		get
		{
			// Both Text accessors tolerate a missing label: the getter returns an empty string and
			// the setter does nothing.
			if (this.labelText != null)
			{
				return this.labelText.Text;
			}
			return string.Empty;
		}
		set
		{
			if (this.labelText != null)
			{
				this.labelText.Text = value;
			}
		}
	}

	public virtual Color TextColor
	{
		get
		{
			if (this.labelText != null)
			{
				return this.labelText.DefaultColor;
			}
			return default(Color);
		}
		set
		{
			if (this.labelText != null)
			{
				this.labelText.DefaultColor = value;
			}
		}
	}

	public string ToolTip
	{
		get
		{
			// Forwards to the icon button, so it needs a display made by CreateNew.
			return this.imageButton.ToolTip;
		}
		set
		{
			this.imageButton.ToolTip = value;
		}
	}

	public static StatDisplay CreateNew(string _spriteName)
	{
		GameObject gameObject = new GameObject();
		StatDisplay statDisplay = (StatDisplay)gameObject.AddComponent(typeof(StatDisplay));
		statDisplay.Width = 1f;
		statDisplay.Height = 1f;
		// The same sprite name is passed for all three of the button's sprite arguments.
		statDisplay.imageButton = ButtonBase.CreateNew(1f, 1f, _spriteName, _spriteName, _spriteName, new Vector4(0f, 0f, 20f, 20f));
		statDisplay.AddChild(statDisplay.imageButton);
		statDisplay.imageButton.transform.localPosition = new Vector3(0f, 0f, 0f);
		statDisplay.labelText = TextMeshBase.CreateNew();
		statDisplay.AddChild(statDisplay.labelText);
		statDisplay.labelText.Text = "1";
		statDisplay.labelText.transform.localPosition = new Vector3(1f, statDisplay.Height / 2f + statDisplay.labelText.Height / 2f, -1.25f);
		statDisplay.labelText.Text = string.Empty;
		statDisplay.TextColor = Color.white;
		// Setting Horizontal last re-places the label, overriding the position set just above.
		statDisplay.Horizontal = true;
		return statDisplay;
	}

	public static StatDisplay CreateNew(int _spriteNumber)
	{
		// Uses the font path "fonts/Arial 24".
		return StatDisplay.CreateNew(_spriteNumber, "fonts/Arial 24");
	}

	public static StatDisplay CreateNew(int _spriteNumber, string _fontPath)
	{
		GameObject gameObject = new GameObject();
		StatDisplay statDisplay = (StatDisplay)gameObject.AddComponent(typeof(StatDisplay));
		statDisplay.Width = 1f;
		statDisplay.Height = 1f;
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNumber, statDisplay.Width, statDisplay.Height);
		statDisplay.imageButton = ButtonBase.CreateNew(1f, 1f, spriteFromNumber, null, null);
		statDisplay.AddChild(statDisplay.imageButton);
		statDisplay.imageButton.transform.localPosition = new Vector3(0f, 0f, 0f);
		// This variant turns off the button's sounds; the name-based one leaves them at the
		// button's own setting.
		statDisplay.imageButton.PlaySounds = false;
		statDisplay.labelText = TextMeshBase.CreateNew(_fontPath);
		statDisplay.AddChild(statDisplay.labelText);
		statDisplay.labelText.Text = "1";
		statDisplay.labelText.transform.localPosition = new Vector3(1f, statDisplay.Height / 2f + statDisplay.labelText.Height / 2f, -1.25f);
		statDisplay.labelText.Text = string.Empty;
		statDisplay.TextColor = Color.white;
		statDisplay.Horizontal = true;
		return statDisplay;
	}

	public void SetPopupText(string _popupText)
	{
	}
}
