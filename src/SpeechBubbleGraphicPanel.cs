/*
 * Draws a speech bubble: a text body, an optional portrait, an optional click-to-continue line and
 * an arrow sprite aimed at a world anchor. CreateNew sets the fields, then PopulatePanel builds
 * the child text meshes and, when alignment is none, picks a side from the anchor. RefreshPanel
 * chooses sprites for the bubble type, sizes the body around the text and image, and calls
 * SetDestination. SetDestination fits the body beside the anchor inside a 25-unit square with a
 * 1-unit margin and places the arrow. The MaxTextWidth and ShowDismissText setters rerun
 * RefreshPanel, so they need PopulatePanel to have run first.
 */
using UnityEngine;

public class SpeechBubbleGraphicPanel : InfoPanelBase
{
	public Vector2 anchor;
	public Vector2 anchorOffset;
	public SpriteBase anchorSprite;
	public string anchorSpriteName_Final;
	public string anchorSpriteName_LR;
	public string anchorSpriteName_UD;
	public string bodySpriteName;
	public int bodySpriteBorder;
	public int anchorSpriteNumber;
	public int anchorSpriteNumberOffset;
	public SpeechBubbleAlign bubbleAlignment;
    public SpeechBubbleType bubbleType;
    public float bodyOffset;
	/// <summary>
	/// Padding between the body edge and its contents; at 0.55 each axis gains 1.1 before any image
	/// is added.
	/// </summary>
	protected float edgeMargin = 0.55f;
	/// <summary>
	/// Both destinations are written by SetDestination and read by RefreshPanel right after.
	/// </summary>
	private Vector3 destination;
	private Vector3 anchorDestination;
	private Vector4 anchorUVs;
	private Vector4 bodySpriteUVs;
    /// <summary>
    /// Setting this public field directly does not relayout, unlike the ShowDismissText property.
    /// </summary>
    public bool showDismissText;

	// Basic text
	public TextMeshBase msgText;
	public TextMeshBase dismissText;

	// Picture
	public SpriteBase image;
	public ImageAlign imageAlignment;

	// Text
	protected float textWidth;
	public string message;

	/// <summary>
	/// Write-only, and it relayouts immediately using msgText, so it must not be set before
	/// PopulatePanel has created that mesh.
	/// </summary>
	public float MaxTextWidth
	{
		set
		{
			textWidth = value;
			RefreshPanel();
		}
	}

    public bool ShowDismissText
    {
        get { return showDismissText; }
        set 
        {
            showDismissText = value;
            RefreshPanel(); 
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

	/// <summary>
	/// Fields are set before PopulatePanel because its side choice reads anchor and textWidth.
	/// RefreshPanel must follow PopulatePanel because it uses msgText and dismissText, which are
	/// created there.
	/// </summary>
	public static SpeechBubbleGraphicPanel CreateNew(string _message, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
	{
		GameObject gameObject = new GameObject();
		SpeechBubbleGraphicPanel speechBubblePanel = (SpeechBubbleGraphicPanel)gameObject.AddComponent(typeof(SpeechBubbleGraphicPanel));
		speechBubblePanel.message = _message;
		speechBubblePanel.image = _image;
		speechBubblePanel.imageAlignment = _alignment;
		speechBubblePanel.anchor = _anchor;
		speechBubblePanel.TextDefaultColor = Color.black;
		// On this path textWidth is always 13, so the narrow-text test in PopulatePanel's side
		// choice does not fire here.
		speechBubblePanel.textWidth = 13.0f;
		speechBubblePanel.bubbleAlignment = _bubbleAlign;
        speechBubblePanel.bubbleType = _bubbleType;
		speechBubblePanel.PopulatePanel();
		speechBubblePanel.RefreshPanel();
		speechBubblePanel.Visible = true;
        speechBubblePanel.name = "SpeechBubbleGraphicPanel";
		return speechBubblePanel;
	}

    protected override void PopulatePanel()
	{
		base.PopulatePanel();
		// A starting position only; RefreshPanel later moves the panel to the computed
		// destination.
		transform.position = new Vector3(5.5f, 4f, -15f);
		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = TextDefaultColor;
		AddChild(msgText);
		// Replaced in RefreshPanel once the extents are known.
		msgText.transform.localPosition = new Vector3(edgeMargin, 0.45f, -2f);

        dismissText = TextMeshBase.CreateNew("fonts/Harmony");
        dismissText.DefaultColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
        AddChild(dismissText);

		if (image != null)
		{
			AddChild(image);
		}

		// Later tests override earlier ones. The default is up; an anchor above y 10 gives down;
		// near the left edge or with narrow text gives right; past x 24 gives left. For example,
		// anchor (25,12) goes up, then down, then left.
		if (bubbleAlignment == SpeechBubbleAlign.none)
		{
			bubbleAlignment = SpeechBubbleAlign.up;
			if (anchor.y > 10f)
			{
				bubbleAlignment = SpeechBubbleAlign.down;
			}
			if (anchor.x < 1f || textWidth < 8f)
			{
				bubbleAlignment = SpeechBubbleAlign.right;
			}
			if (anchor.x > 24f)
			{
				bubbleAlignment = SpeechBubbleAlign.left;
			}
		}
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

        // Only the arrow sprites, arrow offset and body offset differ by type. game_event shifts
        // the arrow sprite index by 8, and none uses a 100-unit arrow offset with zero body
        // offset.
        switch (bubbleType)
        {
            case SpeechBubbleType.game_event:
                {
                    anchorSpriteName_UD = "textures/UI/panels/speechBubbleArrow";
                    anchorSpriteName_LR = "textures/UI/panels/speechBubbleArrow_s";
                    anchorOffset = new Vector2(0f, -8f/30f);
                    anchorSpriteNumberOffset = 8;

                    bodySpriteName = "textures/UI/panels/speechBubble";
                    bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
                    bodySpriteBorder = 12;
                    bodyOffset = 1f;
                    break;
                }
            case SpeechBubbleType.speech:
                {
                    anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
                    anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
                    anchorOffset = new Vector2(0f, -8f/30f);
                    anchorSpriteNumberOffset = 0;

                    bodySpriteName = "textures/UI/panels/speechBubble";
                    bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
                    bodySpriteBorder = 12;
                    bodyOffset = 1f;
                    break;
                }
            case SpeechBubbleType.none:
                {
                    anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
                    anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
                    anchorOffset = new Vector2(100f, 100f);
                    anchorSpriteNumberOffset = 0;

                    bodySpriteName = "textures/UI/panels/speechBubble";
                    bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
                    bodySpriteBorder = 12;
                    bodyOffset = 0f;
                    break;
                }
        }

        msgText.Width = textWidth;
		msgText.Text = message;
		Vector3 textSize = new Vector3(msgText.Width, msgText.Height, 0f);
		float dismissTextHeight = 0.0f;

        if (showDismissText)
        {
            dismissText.Text = textManager.GetText("System_ClickContinue");
            dismissTextHeight = 0.2f;
        }
        else
        {
            dismissText.Text = string.Empty;
        }

		// For example, text 4 wide and 1 high gives extents of 5.1 by 2.1, or 5.1 by 2.3 when the
		// dismiss line is shown.
		float xExtent = textSize.x + edgeMargin * 2f;
		float yExtent = textSize.y + edgeMargin * 2f + dismissTextHeight;

		msgText.transform.localPosition = new Vector3(edgeMargin, yExtent - edgeMargin, -0.2f);

		// An image widens the body by its width plus one margin and raises the height to fit it. A
		// 2 by 2 image turns 5.1 by 2.1 into 7.65 by 3.1.
		if (image != null)
		{
			xExtent += image.Width + edgeMargin;
			yExtent = Mathf.Max(yExtent, image.Height + edgeMargin * 2f);

			if (imageAlignment == ImageAlign.left)
			{
				image.transform.localPosition = new Vector3(edgeMargin, yExtent - edgeMargin - image.Height, -0.2f);
				// With the image on the left, the text starts one margin to the image's right,
				// level with its top edge.
				msgText.transform.localPosition = image.transform.localPosition + new Vector3(image.Width + edgeMargin, image.Height, -0.2f);
			}

			if (imageAlignment == ImageAlign.right)
			{
				msgText.transform.localPosition = new Vector3(edgeMargin, yExtent - edgeMargin, -0.2f);
				image.transform.localPosition = new Vector3(xExtent - image.Width - edgeMargin, yExtent - edgeMargin - image.Height, -0.2f);
			}
		}

		// Width is floored at 3 units; height has no floor.
		xExtent = Mathf.Max(3f, xExtent);
		// SetBackground receives the final extents before SetDestination reads Width and Height.
		SetBackground(bodySpriteBorder, bodySpriteName, bodySpriteUVs, xExtent, yExtent);
		SetDestination();

		// The arrow is rebuilt on every refresh, and the previous one is destroyed first.
		if (anchorSprite != null)
		{
			anchorSprite.Destroy();
		}
		// SetDestination gives a non-negative index for all four sides: 0 to 3 for up and down, 4
		// to 7 for left and right. The named sprite is used only when none of those branches ran.
		// The index plus its offset is combined with 35840 by bitwise OR.
		if (anchorSpriteNumber >= 0)
		{
            anchorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(35840 | (anchorSpriteNumber + anchorSpriteNumberOffset), 1f, 1f);
		}
		else
		{
			anchorSprite = SpriteLoader.GetSpriteLoader().CreateSprite(anchorSpriteName_Final, anchorUVs, 1f, 1f);
		}

		transform.position = destination;
		AddChild(anchorSprite);
		// anchorDestination is applied as a position local to the placed body.
		anchorSprite.transform.localPosition = anchorDestination;
		// The dismiss line is centred horizontally and placed 0.3 plus its own height above the
		// body's bottom.
		dismissText.transform.localPosition = new Vector3(Width / 2.0f - dismissText.Width / 2.0f, 0.3f + dismissText.Height, -0.2f);

        dismissText.NormalisePosition();
        msgText.NormalisePosition();
	}

	/// <summary>
	/// Computes destination and the arrow's local position, sprite index and UVs from anchor,
	/// alignment, Width, Height and bodyOffset. It treats the playfield as 25 units on both axes
	/// with a 1-unit margin.
	/// </summary>
	public void SetDestination()
	{
		float positionX = anchor.x;
		float positionY = anchor.y;
		float levelX = 25f;
		float levelBuffer = 1f;
		float bubbleOffset = bodyOffset;
		anchorSpriteName_Final = anchorSpriteName_UD;
		// The value -1 survives only if alignment is none of the four handled values, which
		// selects the named-sprite path in RefreshPanel.
		anchorSpriteNumber = -1;
		anchorUVs = new Vector4(0f, 0f, 30f, 30f);
		anchorDestination = new Vector3(bubbleOffset, -bubbleOffset, -1f);

		if (bubbleAlignment == SpeechBubbleAlign.up || bubbleAlignment == SpeechBubbleAlign.down)
		{
			anchorSpriteNumber = 0;

			// Anchors left of x 12.5 get a body extending rightwards from bodyOffset left of the
			// anchor. For example, anchor x 10, Width 16 and offset 1 give a right edge of 25, 1
			// past 24, so the body moves to x 8 and the arrow to local x 2.
			if (positionX < levelX / 2f)
			{
				positionX -= bubbleOffset;
				if (positionX + Width > levelX - levelBuffer)
				{
					float _excessDest = positionX + Width - (levelX - levelBuffer);
					anchorDestination = new Vector3(anchorDestination.x + _excessDest, anchorDestination.y, anchorDestination.z);
					positionX -= _excessDest;
				}

				anchorDestination = new Vector3(anchorDestination.x - anchorOffset.x, anchorDestination.y, anchorDestination.z);
				anchorSpriteNumber = 0;
			}
			else
			{
				// In the right half the body ends bodyOffset right of the anchor. If it would
				// start left of x 1, it is pushed there and the arrow moves left by the same
				// amount.
				positionX = positionX - Width + bubbleOffset;
				anchorDestination = new Vector3(Width - bubbleOffset - levelBuffer, anchorDestination.y, anchorDestination.z);
				if (positionX < levelBuffer)
				{
					anchorDestination = new Vector3(anchorDestination.x - (levelBuffer - positionX), anchorDestination.y, anchorDestination.z);
					positionX = levelBuffer;
				}
				// Swapping the first and third UV components turns (0,0,30,30) into (30,0,0,30)
				// for this arrow.
				anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
				anchorDestination = new Vector3(anchorDestination.x + anchorOffset.x, anchorDestination.y, anchorDestination.z);
				anchorSpriteNumber = 1;
			}

			// Up puts the body above the anchor. If its top passes 24, the body is clamped and the
			// arrow's local y becomes 22.
			if (bubbleAlignment == SpeechBubbleAlign.up)
			{
				positionY += bubbleOffset;
				anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - anchorOffset.y, anchorDestination.z);
				if (positionY + Height > levelX - levelBuffer)
				{
					positionY = levelX - Height - levelBuffer;
					anchorDestination = new Vector3(anchorDestination.x, 22f, anchorDestination.z);
				}
			}
			else if (bubbleAlignment == SpeechBubbleAlign.down)
			{
				// Down puts the body's top bodyOffset below the anchor, swaps the second and
				// fourth UV components and moves the arrow to the top edge, giving index 2 or 3.
				positionY = positionY - Height - bubbleOffset;
				anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
				anchorDestination = new Vector3(anchorDestination.x, Height + anchorOffset.y, anchorDestination.z);
				if (positionY < levelBuffer)
				{
					positionY = levelBuffer;
					anchorDestination = new Vector3(anchorDestination.x, -22f, anchorDestination.z);
				}
				anchorSpriteNumber += 2;
			}
		}

		if (bubbleAlignment == SpeechBubbleAlign.left || bubbleAlignment == SpeechBubbleAlign.right)
		{
			anchorSpriteName_Final = anchorSpriteName_LR;
			anchorDestination = new Vector3(-bubbleOffset, bubbleOffset, anchorDestination.z);
			// Left and right use index 4 for anchors below y 12.5 and 5 otherwise, plus 2 for
			// left, together with the _LR sprite name.
			anchorSpriteNumber = 4;
			if (positionY < levelX / 2f)
			{
				positionY -= bubbleOffset;
				anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - anchorOffset.x, anchorDestination.z);
				if (positionY + Height > levelX - levelBuffer)
				{
					anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y + (positionY + Height - (levelX - levelBuffer)), anchorDestination.z);
					positionY = levelX - Height - levelBuffer;
				}
			}
			else
			{
				positionY = positionY - Height + bubbleOffset;
				anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
				anchorDestination = new Vector3(anchorDestination.x, Height - bubbleOffset * 2f + anchorOffset.x, anchorDestination.z);
				if (positionY < levelBuffer)
				{
					anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - (levelBuffer - (positionY - Height)), anchorDestination.z);
					positionY = levelBuffer;
				}
				anchorSpriteNumber++;
			}

			if (bubbleAlignment == SpeechBubbleAlign.right)
			{
				// Right starts the body bodyOffset right of the anchor. An overflow past x 24
				// shifts the body back and moves the arrow right by the excess, with its y set to
				// 22.
				positionX += bubbleOffset;
				anchorDestination = new Vector3(anchorDestination.x - anchorOffset.y, anchorDestination.y, anchorDestination.z);
				if (positionX + Width > levelX - levelBuffer)
				{
					float _excessDest = positionX + Width - (levelX - levelBuffer);
					anchorDestination = new Vector3(anchorDestination.x + _excessDest, 22f, anchorDestination.z);
					positionX -= _excessDest;
				}
			}
			else if (bubbleAlignment == SpeechBubbleAlign.left)
			{
				// Left ends the body bodyOffset left of the anchor; if it would start left of x 1
				// it is clamped there and the arrow's y becomes 22.
				positionX = positionX - Width - bubbleOffset;
				anchorDestination = new Vector3(Width + anchorOffset.y, anchorDestination.y, anchorDestination.z);
				anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
				if (positionX < levelBuffer)
				{
					anchorDestination = new Vector3(anchorDestination.x, 22f, anchorDestination.z);
					positionX = levelBuffer;
				}
				anchorSpriteNumber += 2;
			}
		}

		destination = new Vector3(positionX, positionY, transform.position.z);
        // The none type ignores all placement above and centres the body on (10,10). For example,
        // an 8 by 4 body sits at (6,8).
        if (bubbleType == SpeechBubbleType.none)
        {
            destination = new Vector3((10f - Width / 2.0f), (10f - Height / 2.0f), transform.position.z);
        }
    }
}
