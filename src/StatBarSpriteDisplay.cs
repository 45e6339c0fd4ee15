/*
 * Draws a horizontal stat bar as a stack of child sprites: an optional background, a reveal
 * sprite, a top sprite and an optional filler, each at its own depth. It adds a label with four
 * offset shadow copies, an optional second "vertical" label with its own shadows, a thin max-value
 * marker, a pooled row of marker sprites and a hover box. CreateNew builds and places every child
 * once. UpdateBar must be called after the values change, since only it resizes the sprites, moves
 * the labels, shadows and hover box, and positions the markers. The Text and outline-colour
 * setters keep the shadow copies in step with the label.
 */
using System.Collections.Generic;
using UnityEngine;

public class StatBarSpriteDisplay : StatBarDisplay
{
	/// <summary>
	/// Optional sprite covering the unfilled right-hand part of the bar; it is null when CreateNew
	/// got no filler sprite, and UpdateBar checks for that.
	/// </summary>
	protected SpriteBase fillerBar;
	/// <summary>
	/// Added to every marker's position in UpdateBar; CreateNew resets it to zero.
	/// </summary>
	protected Vector3 markerOffset;
	/// <summary>
	/// Four copies of the label text at diagonal offsets of one thirtieth of a unit, pushed 0.1
	/// further along z than the label, drawing an outline. They are placed by world position, so
	/// each must be re-placed whenever the label moves.
	/// </summary>
	protected TextMeshBase shadowText1;
	protected TextMeshBase shadowText2;
	protected TextMeshBase shadowText3;
	protected TextMeshBase shadowText4;
	/// <summary>
	/// Outline copies for verticalText; these are created only when CreateNew is asked for vertical
	/// text, and stay null otherwise.
	/// </summary>
	protected TextMeshBase verticalShadowText1;
	protected TextMeshBase verticalShadowText2;
	protected TextMeshBase verticalShadowText3;
	protected TextMeshBase verticalShadowText4;
	/// <summary>
	/// Colour given to marker sprites when UpdateBar creates them; changing it later does not
	/// recolour markers that already exist.
	/// </summary>
	protected Color markerColor;
	/// <summary>
	/// Only stored and returned here; nothing in this class reads it.
	/// </summary>
	protected int shinyStyle;
	protected string currentAmount;
	protected string maxAmount;

	protected StatBarSpriteDisplay()
	{
	}

	public override Color BackgroundColor
	{
		get
		{
			// Falls back to white when the bar was built without a background sprite.
			if (this.backgroundBar != null)
			{
				return this.backgroundBar.Material.color;
			}
			return Color.white;
		}
	}

	public override Color CurrentColor
	{
		// Reads the top sprite's material; UpdateBar always gives that sprite the smaller of the
		// current and preview fractions.
		get
		{
			return this.previewBar.Material.color;
		}
	}

	public override Color PreviewColor
	{
		// Reads the reveal sprite's material.
		get
		{
			return this.statusBar.Material.color;
		}
	}

	public Color MarkerColor
	{
		get
		{
			return this.markerColor;
		}
		set
		{
			this.markerColor = value;
		}
	}

	public Vector3 MarkerOffset
	{
		get
		{
			return this.markerOffset;
		}
		set
		{
			this.markerOffset = value;
		}
	}

	public int ShinyStyle
	{
		get
		{
			return this.shinyStyle;
		}
		set
		{
			this.shinyStyle = value;
		}
	}

	public override string Text
	{
		get
		{
			return base.Text;
		}
		set
		{
			base.Text = value;
			// Each shadow copy gets the same string, so the outline matches the label glyph for
			// glyph.
			this.shadowText1.Text = value;
			this.shadowText2.Text = value;
			this.shadowText3.Text = value;
			this.shadowText4.Text = value;
		}
	}

	public override string VerticalText
	{
		get
		{
			return base.VerticalText;
		}
		// Requires a bar created with vertical text; otherwise the vertical shadow fields are
		// null.
		set
		{
			base.VerticalText = value;
			this.verticalShadowText1.Text = value;
			this.verticalShadowText2.Text = value;
			this.verticalShadowText3.Text = value;
			this.verticalShadowText4.Text = value;
		}
	}

	public virtual Color TextOutlineColor
	{
		set
		{
			this.shadowText1.DefaultColor = value;
			this.shadowText2.DefaultColor = value;
			this.shadowText3.DefaultColor = value;
			this.shadowText4.DefaultColor = value;
		}
	}

	public virtual Color VerticalTextOutlineColor
	{
		set
		{
			this.verticalShadowText1.DefaultColor = value;
			this.verticalShadowText2.DefaultColor = value;
			this.verticalShadowText3.DefaultColor = value;
			this.verticalShadowText4.DefaultColor = value;
		}
	}

	/// <summary>
	/// The reveal and top sprites are required and used unconditionally; the background and filler
	/// may be null. Values are stored without checks, and previewValue starts equal to
	/// currentValue, so no preview shows until it changes. Children are ordered by z, from the
	/// background at 0 through reveal, top and filler to the labels at -1.25 or -1.5.
	/// </summary>
	public static StatBarSpriteDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, SpriteBase _backgroundSprite, SpriteBase _revealSprite, SpriteBase _topSprite, SpriteBase _fillerSprite, bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
	{
		GameObject gameObject = new GameObject();
		StatBarSpriteDisplay statBarSpriteDisplay = (StatBarSpriteDisplay)gameObject.AddComponent(typeof(StatBarSpriteDisplay));
		statBarSpriteDisplay.Width = _width;
		statBarSpriteDisplay.Height = _height;
		statBarSpriteDisplay.currentValue = _currentValue;
		statBarSpriteDisplay.previewValue = _currentValue;
		statBarSpriteDisplay.maxValue = _maxValue;
		statBarSpriteDisplay.autoUpdateText = _autoUpdateText;
		statBarSpriteDisplay.showMarkers = _showMarkers;
		statBarSpriteDisplay.showVerticalText = _showVerticalText;
		statBarSpriteDisplay.markerOffset = default(Vector3);
		// The bar starts without an adjustable maximum, so UpdateBar clamps fractions at 1 unless
		// a caller turns it on.
		statBarSpriteDisplay.adjustableMaximum = false;
		statBarSpriteDisplay.backgroundBar = _backgroundSprite;
		if (statBarSpriteDisplay.backgroundBar != null)
		{
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.backgroundBar);
			statBarSpriteDisplay.backgroundBar.transform.localPosition = new Vector3(0f, 0f, 0f);
			statBarSpriteDisplay.backgroundBar.SetTextureAnchor(true, true);
		}
		statBarSpriteDisplay.statusBar = _revealSprite;
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.statusBar);
		statBarSpriteDisplay.statusBar.transform.localPosition = new Vector3(0f, 0f, -0.15f);
		statBarSpriteDisplay.statusBar.SetTextureAnchor(true, true);
		statBarSpriteDisplay.previewBar = _topSprite;
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.previewBar);
		statBarSpriteDisplay.previewBar.transform.localPosition = new Vector3(0f, 0f, -0.25f);
		statBarSpriteDisplay.previewBar.SetTextureAnchor(true, true);
		statBarSpriteDisplay.fillerBar = _fillerSprite;
		if (_fillerSprite != null)
		{
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.fillerBar);
			statBarSpriteDisplay.fillerBar.transform.localPosition = new Vector3(0f, 0f, -0.75f);
			statBarSpriteDisplay.fillerBar.SetTextureAnchor(true, true);
		}
		statBarSpriteDisplay.markers = new List<SpriteBase>();
		statBarSpriteDisplay.labelText = TextMeshBase.CreateNew();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.labelText);
		// A one-character string is set so the label's Width and Height can be measured for
		// placement, then it is cleared again; the vertical and hover texts use the same pattern.
		statBarSpriteDisplay.labelText.Text = "1";
		// The label sits 0.2 in from the left edge, raised by half the top sprite's height plus
		// half the label's height.
		statBarSpriteDisplay.labelText.transform.localPosition = new Vector3(0.2f, statBarSpriteDisplay.previewBar.Height / 2f + statBarSpriteDisplay.labelText.Height / 2f, -1.5f);
		statBarSpriteDisplay.labelText.Text = string.Empty;
		statBarSpriteDisplay.TextColor = Color.white;
		if (_showVerticalText)
		{
			// With vertical text, the label moves to the right end of the bar and higher, and the
			// second text goes below it; UpdateBar later re-places both from the values.
			statBarSpriteDisplay.labelText.transform.localPosition = new Vector3(statBarSpriteDisplay.previewBar.Width - 0.2f - statBarSpriteDisplay.labelText.Width, statBarSpriteDisplay.previewBar.Height / 2f + statBarSpriteDisplay.labelText.Height, -1.25f);
			statBarSpriteDisplay.verticalText = TextMeshBase.CreateNew();
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.verticalText);
			statBarSpriteDisplay.verticalText.Text = "1";
			statBarSpriteDisplay.verticalText.transform.localPosition = new Vector3(statBarSpriteDisplay.previewBar.Width - 0.2f - statBarSpriteDisplay.verticalText.Width, statBarSpriteDisplay.previewBar.Height / 2f - statBarSpriteDisplay.labelText.Height, -1.25f);
			statBarSpriteDisplay.verticalText.Text = string.Empty;
			statBarSpriteDisplay.VerticalTextColor = Color.white;
		}
		statBarSpriteDisplay.shadowText1 = TextMeshBase.CreateNew();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.shadowText1);
		// The world position is copied from the label after its final local placement, so this
		// step must come after the vertical-text move above.
		statBarSpriteDisplay.shadowText1.transform.position = statBarSpriteDisplay.labelText.transform.position + new Vector3(-0.033333335f, -0.033333335f, 0.1f);
		statBarSpriteDisplay.shadowText2 = TextMeshBase.CreateNew();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.shadowText2);
		statBarSpriteDisplay.shadowText2.transform.position = statBarSpriteDisplay.labelText.transform.position + new Vector3(0.033333335f, -0.033333335f, 0.1f);
		statBarSpriteDisplay.shadowText3 = TextMeshBase.CreateNew();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.shadowText3);
		statBarSpriteDisplay.shadowText3.transform.position = statBarSpriteDisplay.labelText.transform.position + new Vector3(-0.033333335f, 0.033333335f, 0.1f);
		statBarSpriteDisplay.shadowText4 = TextMeshBase.CreateNew();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.shadowText4);
		statBarSpriteDisplay.shadowText4.transform.position = statBarSpriteDisplay.labelText.transform.position + new Vector3(0.033333335f, 0.033333335f, 0.1f);
		// The outline is black at 70% opacity.
		statBarSpriteDisplay.TextOutlineColor = new Color(0f, 0f, 0f, 0.7f);
		if (_showVerticalText)
		{
			statBarSpriteDisplay.verticalShadowText1 = TextMeshBase.CreateNew();
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.verticalShadowText1);
			statBarSpriteDisplay.verticalShadowText1.transform.position = statBarSpriteDisplay.verticalText.transform.position + new Vector3(-0.033333335f, -0.033333335f, 0.1f);
			statBarSpriteDisplay.verticalShadowText2 = TextMeshBase.CreateNew();
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.verticalShadowText2);
			statBarSpriteDisplay.verticalShadowText2.transform.position = statBarSpriteDisplay.verticalText.transform.position + new Vector3(0.033333335f, -0.033333335f, 0.1f);
			statBarSpriteDisplay.verticalShadowText3 = TextMeshBase.CreateNew();
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.verticalShadowText3);
			statBarSpriteDisplay.verticalShadowText3.transform.position = statBarSpriteDisplay.verticalText.transform.position + new Vector3(-0.033333335f, 0.033333335f, 0.1f);
			statBarSpriteDisplay.verticalShadowText4 = TextMeshBase.CreateNew();
			statBarSpriteDisplay.AddChild(statBarSpriteDisplay.verticalShadowText4);
			statBarSpriteDisplay.verticalShadowText4.transform.position = statBarSpriteDisplay.verticalText.transform.position + new Vector3(0.033333335f, 0.033333335f, 0.1f);
			statBarSpriteDisplay.VerticalTextOutlineColor = new Color(0f, 0f, 0f, 0.7f);
		}
		statBarSpriteDisplay.markerColor = Color.yellow;
		// The max marker is a line one thirtieth of a unit wide and as tall as the bar, starting
		// at the right edge; UpdateBar moves it and shows it only while the maximum is being
		// rescaled.
		statBarSpriteDisplay.maxMarker = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.maxMarker);
		statBarSpriteDisplay.maxMarker.Width = 0.033333335f;
		statBarSpriteDisplay.maxMarker.Height = statBarSpriteDisplay.Height;
		statBarSpriteDisplay.maxMarker.transform.localPosition = new Vector3(statBarSpriteDisplay.Width, 0f, -0.3f);
		statBarSpriteDisplay.maxMarker.SetColor(Color.white);
		// The hover box is a white square with a black square in front of it, offset by one
		// thirtieth of a unit, forming a thin border; UpdateBar resizes both around the text.
		statBarSpriteDisplay.hoverHolder = DDGameObject.CreateNew(1f, 1f);
		statBarSpriteDisplay.AddChild(statBarSpriteDisplay.hoverHolder);
		statBarSpriteDisplay.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		statBarSpriteDisplay.hoverHolder.AddChild(statBarSpriteDisplay.hoverBG);
		statBarSpriteDisplay.hoverBG.Width = 0.1f;
		statBarSpriteDisplay.hoverBG.Height = 0.1f;
		statBarSpriteDisplay.hoverBG.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		statBarSpriteDisplay.hoverBG.SetColor(Color.white);
		statBarSpriteDisplay.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		statBarSpriteDisplay.hoverHolder.AddChild(statBarSpriteDisplay.hoverFG);
		statBarSpriteDisplay.hoverFG.Width = 0.1f;
		statBarSpriteDisplay.hoverFG.Height = 0.1f;
		statBarSpriteDisplay.hoverFG.transform.localPosition = new Vector3(0.033333335f, 0.033333335f, -0.2f);
		statBarSpriteDisplay.hoverFG.SetColor(Color.black);
		statBarSpriteDisplay.hoverText = TextMeshBase.CreateNew("fonts/Harmony");
		statBarSpriteDisplay.hoverHolder.AddChild(statBarSpriteDisplay.hoverText);
		statBarSpriteDisplay.hoverText.DefaultColor = Color.white;
		statBarSpriteDisplay.hoverText.Text = "1";
		// The text sits one fifteenth of a unit in from the box's corner, raised by its own
		// height.
		statBarSpriteDisplay.hoverText.transform.localPosition = new Vector3(0.06666667f, statBarSpriteDisplay.hoverText.Height + 0.06666667f, -0.3f);
		statBarSpriteDisplay.hoverText.Text = string.Empty;
		return statBarSpriteDisplay;
	}

	public static StatBarSpriteDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, SpriteBase _backgroundSprite, SpriteBase _revealSprite, SpriteBase _topSprite, SpriteBase _fillerSprite, bool _autoUpdateText, bool _showMarkers)
	{
		// Same as the full overload, with vertical text turned off.
		StatBarSpriteDisplay statBarSpriteDisplay = StatBarSpriteDisplay.CreateNew(_maxValue, _currentValue, _width, _height, _backgroundSprite, _revealSprite, _topSprite, _fillerSprite, _autoUpdateText, _showMarkers, false);
		return statBarSpriteDisplay;
	}

	/// <summary>
	/// Turns currentValue and previewValue into fractions of maxValue, then sets in order the
	/// sprite widths, filler, text, hover box, max marker and markers. A maxValue of zero makes
	/// both fractions 1. Example: max 100, current 60, preview 40 gives 0.6 and 0.4. With the
	/// preview lower, the background and top sprites get 0.4 and the reveal sprite 0.6, so the
	/// reveal shows between 0.4 and 0.6.
	/// </summary>
	public override void UpdateBar()
	{
		float currentFraction = 1f;
		if (this.maxValue != 0)
		{
			currentFraction = currentValue / (float)this.maxValue;
		}
		float previewFraction = currentFraction;
		if (this.maxValue != 0)
		{
			previewFraction = previewValue / (float)this.maxValue;
		}
		// maxFraction stays 1 unless the adjustable branch below rescales it.
		this.maxFraction = 1f;
		// Without an adjustable maximum, values above maxValue are clamped, so the bar never draws
		// past full.
		if (!this.adjustableMaximum)
		{
			if (currentFraction > 1f)
			{
				currentFraction = 1f;
			}
			if (previewFraction > 1f)
			{
				previewFraction = 1f;
			}
		}
		else if (currentFraction > 1f || previewFraction > 1f)
		{
			// Both fractions are scaled so that the larger one fills the bar. Example: max 100,
			// current 150, preview 120 gives 1.5 and 1.2, so maxFraction is 1/1.5, about 0.667,
			// and the fractions become 1.0 and 0.8; the max marker then sits two thirds along.
			this.maxFraction = 1f / Mathf.Max(new float[]
			{
				currentFraction,
				previewFraction
			});
			currentFraction *= this.maxFraction;
			previewFraction *= this.maxFraction;
		}
		// The top sprite gets the smaller fraction in both branches. When the preview is lower or
		// equal, the reveal sprite carries the larger current fraction.
		if (previewFraction <= currentFraction)
		{
			if (this.backgroundBar != null)
			{
				this.backgroundBar.Width = previewFraction;
			}
			this.statusBar.Width = currentFraction;
			this.previewBar.Width = previewFraction;
		}
		else
		{
			// When the preview is higher, the reveal sprite carries the current fraction over a
			// background stretched to the preview; without a background, the reveal sprite itself
			// stretches to the preview.
			if (this.backgroundBar != null)
			{
				this.backgroundBar.Width = previewFraction;
				this.statusBar.Width = currentFraction;
			}
			else
			{
				this.statusBar.Width = previewFraction;
			}
			this.previewBar.Width = currentFraction;
		}
		if (this.fillerBar != null)
		{
			// The filler covers whatever the larger fraction leaves; in the 0.6 and 0.4 example
			// its width is 0.4 and it starts at 60% of the bar's Width.
			float filledFraction = Mathf.Max(currentFraction, previewFraction);
			this.fillerBar.Width = 1f - filledFraction;
			this.fillerBar.transform.localPosition = new Vector3(this.Width * filledFraction, 0f, -0.75f);
		}
		if (this.autoUpdateText)
		{
			if (!this.showVerticalText)
			{
				// Plain mode shows current over max, e.g. "60/100".
				this.Text = this.currentValue.ToString() + "/" + this.maxValue.ToString();
			}
			else
			{
				// Vertical-text mode splits the numbers: current ends 0.2 left of the fill's end,
				// and max sits at the right end of the bar.
				this.Text = this.currentValue.ToString();
				this.labelText.transform.localPosition = new Vector3(this.Width * currentFraction - 0.2f - this.labelText.Width, this.Height / 2f + this.labelText.Height, -1.25f);
				// Shadows are re-placed from the label's new world position, since they are
				// children of the bar and do not follow the label on their own.
				this.shadowText1.transform.position = this.labelText.transform.position + new Vector3(-0.033333335f, -0.033333335f, 0.1f);
				this.shadowText2.transform.position = this.labelText.transform.position + new Vector3(0.033333335f, -0.033333335f, 0.1f);
				this.shadowText3.transform.position = this.labelText.transform.position + new Vector3(-0.033333335f, 0.033333335f, 0.1f);
				this.shadowText4.transform.position = this.labelText.transform.position + new Vector3(0.033333335f, 0.033333335f, 0.1f);
				this.VerticalText = this.maxValue.ToString();
				this.verticalText.transform.localPosition = new Vector3(this.Width - 0.2f - this.verticalText.Width, this.Height / 2f, -1.25f);
				this.verticalShadowText1.transform.position = this.verticalText.transform.position + new Vector3(-0.033333335f, -0.033333335f, 0.1f);
				this.verticalShadowText2.transform.position = this.verticalText.transform.position + new Vector3(0.033333335f, -0.033333335f, 0.1f);
				this.verticalShadowText3.transform.position = this.verticalText.transform.position + new Vector3(-0.033333335f, 0.033333335f, 0.1f);
				this.verticalShadowText4.transform.position = this.verticalText.transform.position + new Vector3(0.033333335f, 0.033333335f, 0.1f);
			}
		}
		// The hover box is hidden first and shown only when the preview differs from the current
		// value and hoverPreviewNumber is set.
		this.hoverHolder.Visible = false;
		if (this.previewValue != this.currentValue && this.hoverPreviewNumber)
		{
			this.hoverText.Text = this.PreviewValue.ToString();
			this.hoverText.transform.localPosition = new Vector3(0.06666667f, this.hoverText.Height + 0.06666667f, -0.3f);
			// The background square is the text size plus one sixth of a unit. The black inner
			// square is one fifteenth smaller and offset by one thirtieth, leaving a one-thirtieth
			// border on each side.
			this.hoverBG.Width = this.hoverText.Width + 0.16666667f;
			this.hoverBG.Height = this.hoverText.Height + 0.16666667f;
			this.hoverFG.Width = this.hoverBG.Width - 0.06666667f;
			this.hoverFG.Height = this.hoverBG.Height - 0.06666667f;
			this.hoverHolder.Visible = true;
			// The box is centred on the end of whichever sprite marks the preview: the top sprite
			// when the preview is lower, else the background or, without one, the reveal sprite.
			// Mathf.Min keeps it from running past the bar's right edge.
			if (this.previewValue < this.currentValue)
			{
				this.hoverHolder.transform.localPosition = new Vector3(Mathf.Min(this.previewBar.Width - this.hoverBG.Width / 2f, this.Width - this.hoverBG.Width), this.previewBar.Height - 0.06666667f, -0.5f);
			}
			else if (this.backgroundBar != null)
			{
				this.hoverHolder.transform.localPosition = new Vector3(Mathf.Min(this.backgroundBar.Width - this.hoverBG.Width / 2f, this.Width - this.hoverBG.Width), this.backgroundBar.Height - 0.06666667f, -0.5f);
			}
			else
			{
				this.hoverHolder.transform.localPosition = new Vector3(Mathf.Min(this.statusBar.Width - this.hoverBG.Width / 2f, this.Width - this.hoverBG.Width), this.statusBar.Height - 0.06666667f, -0.5f);
			}
		}
		this.maxMarker.Visible = false;
		// The max marker shows only while an adjustable maximum is actually rescaling, that is
		// when maxFraction dropped below 1.
		if (this.maxFraction < 1f && this.adjustableMaximum)
		{
			this.maxMarker.Visible = true;
		}
		else
		{
			this.maxMarker.Visible = false;
		}
		this.maxMarker.transform.localPosition = new Vector3(this.Width * this.maxFraction, 0f, -0.3f);
		// Markers are drawn only for a pending decrease. An equal preview or showMarkers being off
		// hides them all, as does a preview above the current value in the inner else.
		if (this.previewValue != this.currentValue && this.showMarkers)
		{
			// The step starts as the amount the preview removes and grows by one until it spans at
			// least one thirtieth of a unit. Example: Width 1, max 1000, current 100, preview 99
			// gives a step of 1 and a width of 0.001, so the loop raises the step to 34.
			int markerStep = this.currentValue - this.previewValue;
			if (markerStep > 0)
			{
				float minStepWidth = 0.033333335f;
				float stepWidth = this.Width * (markerStep / (float)Mathf.Max(new int[]
				{
					this.maxValue,
					this.currentValue,
					this.previewValue
				}));
				while (stepWidth < minStepWidth)
				{
					markerStep++;
					stepWidth = this.Width * (markerStep / (float)Mathf.Max(new int[]
					{
						this.maxValue,
						this.currentValue,
						this.previewValue
					}));
				}
				// Markers start at the current value and go down by 30 steps at a time while the
				// value stays positive. In the example above, 100 drops by 1020 at once, so a
				// single marker is drawn at 10% of the bar.
				int markerValue = this.currentValue;
				float markerFraction = 0f;
				int markerIndex = 0;
				while (markerValue > 0)
				{
					// Marker sprites are pooled: a new one is made only when the list has no
					// sprite at this index, and later calls reuse it.
					if (this.markers.Count <= markerIndex)
					{
						SpriteBase newMarker = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
						this.AddChild(newMarker);
						newMarker.Width = 0.033333335f;
						newMarker.Height = 0.2f;
						newMarker.SetColor(this.markerColor);
						this.markers.Add(newMarker);
					}
					markerFraction = markerValue / (float)Mathf.Max(new int[]
					{
						this.maxValue,
						this.currentValue,
						this.previewValue
					});
					this.markers[markerIndex].Visible = true;
					// Dividing by the largest value keeps the markers aligned with a rescaled bar.
					this.markers[markerIndex].LocalPosition = new Vector3(this.Width * markerFraction, 0f, -0.55f) + this.markerOffset;
					markerIndex++;
					markerValue -= markerStep * 30;
				}
			}
			else
			{
				// Reached when the preview is above the current value.
				foreach (SpriteBase marker in this.markers)
				{
					marker.Visible = false;
				}
			}
		}
		else
		{
			foreach (SpriteBase marker in this.markers)
			{
				marker.Visible = false;
			}
		}
	}
}
