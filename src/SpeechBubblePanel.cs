/*
 * Builds and lays out a speech-bubble popup: a sprite-framed body holding a message, an optional
 * image and buttons, plus an arrow sprite aimed at an anchor point on a 20-unit board. CreateNew
 * stores the inputs, PopulatePanel creates the child text objects and picks an alignment, and
 * RefreshPanel sizes the body, places the children and calls SetDestination to position the body
 * and arrow inside the board. Messages are shown one at a time, chosen by messageIndex. Without
 * buttons, Update queues an advance event until the last message and then a close event. Setting
 * MaxTextWidth reruns the whole layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpeechBubblePanel : InfoPanelBase
{
    #region * variables *

    // Positioning
    public float MaxTextWidth
    {
        // Write-only. It stores the wrap width and relays out at once; RefreshPanel uses msgText,
        // so this only works after PopulatePanel has created it.
        set
        {
            textWidth = value;
            RefreshPanel();
        }
    }

    /// <summary>
    /// Board-space point the arrow aims at; PopulatePanel tests it against 1, 10 and 18 to pick an
    /// alignment, and SetDestination places the body beside it.
    /// </summary>
    public Vector2 anchor;
    /// <summary>
    /// Per-type nudge of the arrow: for up/down bubbles SetDestination applies x along the body
    /// edge and y across it, while for left/right bubbles it swaps them.
    /// </summary>
    public Vector2 anchorOffset;
    public SpriteBase anchorSprite;
    /// <summary>
    /// World position worked out by SetDestination and applied to the transform in RefreshPanel.
    /// </summary>
    Vector3 destination;
    /// <summary>
    /// SetDestination picks this from the up/down or left/right name; RefreshPanel only uses it
    /// when anchorSpriteNumber is negative.
    /// </summary>
    public string anchorSpriteName_Final;
    public string anchorSpriteName_LR;
    public string anchorSpriteName_UD;
    Vector3 anchorDestination;
    /// <summary>
    /// Arrow rectangle as (x, y, z, w): swapping x with z mirrors it sideways and swapping y with w
    /// mirrors it vertically, so (0, 0, 30, 30) becomes (30, 0, 0, 30) for a sideways flip.
    /// </summary>
    Vector4 anchorUVs;

    public string bodySpriteName;
    Vector4 bodySpriteUVs;
    protected float edgeMargin = 0.55f; // gap around the entire object
    public int bodySpriteBorder;

    /// <summary>
    /// Set by SetDestination: 0 to 3 for up/down arrows and 4 to 7 for left/right. It stays -1 when
    /// no alignment branch runs, and then RefreshPanel builds the arrow from anchorSpriteName_Final
    /// and anchorUVs.
    /// </summary>
    public int anchorSpriteNumber;
    /// <summary>
    /// Added to anchorSpriteNumber; game_event bubbles shift their arrow sprite numbers by 8.
    /// </summary>
    public int anchorSpriteNumberOffset;

    public SpeechBubbleAlign bubbleAlignment;
    public SpeechBubbleType bubbleType;

    /// <summary>
    /// Gap between the anchor and the body used by SetDestination: 1 for speech and game_event, 0
    /// for none.
    /// </summary>
    public float bodyOffset;

    // Contents
    public TextMeshBase msgText;
    public TextMeshBase dismissText;
    public TextButton moreButton;
    public List<ButtonBase> buttons;
    public SpriteBase image;
    public ImageAlign imageAlignment;
    /// <summary>
    /// Wrap width for msgText; CreateNew sets 13, and PopulatePanel treats a width under 8 as a
    /// reason to align right.
    /// </summary>
    protected float textWidth;

    // More messages
    public List<string> messages;
    /// <summary>
    /// Must stay below messages.Count, since RefreshPanel reads messages[messageIndex].
    /// </summary>
    public int messageIndex;

    #endregion
    #region methods

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
        InvisibleWhenBlocked = true;
    }

    /// <summary>
    /// Single-message, no-button form; wraps the message in a one-item list.
    /// </summary>
    public static SpeechBubblePanel CreateNew(string _message, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign = SpeechBubbleAlign.none, SpeechBubbleType _bubbleType = SpeechBubbleType.speech)
    {
        return CreateNew(new List<string> { _message }, new List<ButtonBase>(), _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
    }

    public static SpeechBubblePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
    {
        return CreateNew(new List<string> { _message }, _buttons, _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
    }

    public static SpeechBubblePanel CreateNew(List<string> _messages, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
    {
        return CreateNew(_messages, new List<ButtonBase>(), _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
    }

    /// <summary>
    /// Fields are set before PopulatePanel because it reads buttons, image, anchor, bubbleAlignment
    /// and textWidth. PopulatePanel must run before RefreshPanel, which uses the text objects it
    /// creates. messages needs at least one entry, because this first refresh reads messages[0].
    /// </summary>
    static SpeechBubblePanel CreateNew(List<string> _messages, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
    {
        // Create the list object
        GameObject listGameObject = new GameObject();

        // Add list component to the game object
        SpeechBubblePanel listObject =
            (SpeechBubblePanel)listGameObject.AddComponent(typeof(SpeechBubblePanel));

        listObject.messages = _messages;
        listObject.buttons = _buttons;
        listObject.image = _image;
        listObject.imageAlignment = _alignment;

        listObject.anchor = _anchor;

        listObject.TextDefaultColor = Color.black;
        listObject.textWidth = 13;
        listObject.bubbleAlignment = _bubbleAlign;
        listObject.bubbleType = _bubbleType;
        listObject.PopulatePanel();

        listObject.RefreshPanel();
        listObject.Visible = true;

        listObject.name = "SpeechBubblePanel";

        return listObject;
    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        // Only the z of this position lasts: RefreshPanel replaces the position with destination,
        // whose z SetDestination copies from the current transform.
        transform.position = new Vector3(5.5f, 4f, -15f);

        msgText = TextMeshBase.CreateNew();
        msgText.DefaultColor = TextDefaultColor;
        AddChild(msgText);
        msgText.transform.localPosition = new Vector3(edgeMargin, 0.45f, -2.0f);

        // Half-transparent hint line near the bottom of the body; RefreshPanel fills or empties
        // its text.
        dismissText = TextMeshBase.CreateNew("fonts/Harmony");
        dismissText.DefaultColor = new Color(0, 0, 0, 0.5f);
        AddChild(dismissText);

        foreach (ButtonBase button in buttons)
        {
            AddChild(button);
            // Releasing any button queues a close event for this bubble, so bubbles with buttons
            // close through them rather than through the click path in Update.
            button.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
        }

        if (image != null)
        {
            AddChild(image);
        }

        // Later tests override earlier ones: anchor (19, 12) goes to up, then down, then left.
        // CreateNew sets textWidth to 13 first, so on that path only the anchor decides.
        if (bubbleAlignment == SpeechBubbleAlign.none)
        {
            bubbleAlignment = SpeechBubbleAlign.up;

            if (anchor.y > 10)
            {
                bubbleAlignment = SpeechBubbleAlign.down;
            }

            if (anchor.x < 1 || textWidth < 8)
            {
                bubbleAlignment = SpeechBubbleAlign.right;
            }

            if (anchor.x > 18)
            {
                bubbleAlignment = SpeechBubbleAlign.left;
            }
        }

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));

        if (buttons.Count > 0)//Stop the new message dissappearing when you advance to the next.
        {
            RemoveOn = RemoveOnEnum.Never;
        }
    }

    /// <summary>
    /// Recomputes the whole layout from the current fields on every call; both CreateNew and
    /// MaxTextWidth trigger it.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // Types differ only in arrow sprites, arrow offset, number offset and gap. For none, the
        // offset of (100, 100) pushes the arrow about 100 units from the body, and SetDestination
        // centres the body.
        switch (bubbleType)
        {
            case SpeechBubbleType.game_event:

                anchorSpriteName_UD = "textures/UI/panels/speechBubbleArrow";
                anchorSpriteName_LR = "textures/UI/panels/speechBubbleArrow_s";
                anchorOffset = new Vector2(0, -4f / 15f);
                anchorSpriteNumberOffset = 8;

                bodySpriteName = "textures/UI/panels/speechBubble";
                bodySpriteUVs = new Vector4(0, 0, 32, 32);
                bodySpriteBorder = 12;

                bodyOffset = 1;

                break;

            case SpeechBubbleType.speech:

                anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
                anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
                anchorOffset = new Vector2(0, -4f / 15f);
                anchorSpriteNumberOffset = 0;

                bodySpriteName = "textures/UI/panels/speechBubble";
                bodySpriteUVs = new Vector4(0, 0, 32, 32);
                bodySpriteBorder = 12;

                bodyOffset = 1;

                break;

            case SpeechBubbleType.none:

                anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
                anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
                anchorOffset = new Vector2(100, 100);
                anchorSpriteNumberOffset = 0;

                bodySpriteName = "textures/UI/panels/speechBubble";
                bodySpriteUVs = new Vector4(0, 0, 32, 32);
                bodySpriteBorder = 12;

                bodyOffset = 0;

                break;
        }

        // The bounds below read msgText's Width and Height after the text has been set.
        msgText.Width = textWidth;
        msgText.Text = messages[messageIndex];

        // The hint adds 0.2 to the height only when there are no buttons: a more-messages hint
        // before the last message and a continue hint on the last one.
        float dismissTextHeight = 0.0f;
        if (buttons.Count == 0)
        {
            if (messageIndex < messages.Count - 1)
            {
                dismissText.Text = textManager.GetText("System_ClickMore");
                dismissTextHeight = 0.2f;
            }
            else
            {
                dismissText.Text = textManager.GetText("System_ClickContinue");
                dismissTextHeight = 0.2f;
            }
        }
        else
        {
            dismissText.Text = string.Empty;
        }

        // With msgText 13 wide and 2 high and no buttons, bodyWidth = 13 + 1.1 = 14.1 and
        // bodyHeight = 2 + 1.1 + 0.2 = 3.3.
        Vector3 bounds = new Vector3(msgText.Width, msgText.Height, 0);
        float widthAdd = edgeMargin;
        float bodyWidth = bounds.x + edgeMargin * 2;
        float bodyHeight = bounds.y + edgeMargin * 2 + dismissTextHeight;

        if (buttons.Count > 0)
        {
            bodyHeight += 1.5f * 1;
            RemoveOn = RemoveOnEnum.Never;
        }

        // Running width of the buttons plus their margins; each time it passes bodyWidth, another
        // 1.5 row is added and the body is widened to edgeMargin + widthAdd. With bodyWidth 14.1
        // and three buttons 4 wide, widthAdd goes 5.1, 9.65, 14.2, which adds a row and sets
        // bodyWidth to 14.75.
        foreach (ButtonBase button in buttons)
        {
            widthAdd += edgeMargin + button.Width;
            if (widthAdd > bodyWidth)
            {
                bodyHeight += 1.5f * 1;
                bodyWidth = edgeMargin + widthAdd;
            }
        }

        // The text starts at the top-left, one margin below the top of the body.
        msgText.transform.localPosition = new Vector3(edgeMargin, bodyHeight - edgeMargin, -0.2f);

        // Image stuff
        if (image != null)
        {
            // The image widens the body by its width plus a margin and raises the height so the
            // image fits with a margin above and below.
            bodyWidth += image.Width + edgeMargin;
            bodyHeight = Mathf.Max(bodyHeight, image.Height + edgeMargin * 2);
            // Left: the image sits top-left and the text moves right by image width plus margin
            // and up by image height, which lines it up with the image's top. Right: the text
            // keeps the left edge and the image sits against the right margin.
            if (imageAlignment == ImageAlign.left)
            {
                image.transform.localPosition = new Vector3(edgeMargin, bodyHeight - edgeMargin - image.Height, -0.2f);
                msgText.transform.localPosition = image.transform.localPosition + new Vector3(image.Width + edgeMargin, image.Height, -0.2f);
            }
            if (imageAlignment == ImageAlign.right)
            {
                msgText.transform.localPosition = new Vector3(edgeMargin, bodyHeight - edgeMargin, -0.2f);
                image.transform.localPosition = new Vector3(bodyWidth - image.Width - edgeMargin, bodyHeight - edgeMargin - image.Height, -0.2f);
            }
        }

        // Buttons fill right to left along the bottom, starting at the right edge; a button whose
        // x would drop below 0 starts a new row 1.5 higher at the right margin.
        Vector3 currentButtonPos = new Vector3(bodyWidth, edgeMargin, -0.2f);
        foreach (ButtonBase button in buttons)
        {
            currentButtonPos -= new Vector3(button.Width + edgeMargin, 0, 0);
            if (currentButtonPos.x < 0)
            {
                currentButtonPos = new Vector3(bodyWidth - button.Width - edgeMargin, currentButtonPos.y + 1.5f, -0.2f);
            }
            button.transform.localPosition = currentButtonPos;
        }

        // Bodies narrower than 3 are widened to 3 before the background is drawn.
        bodyWidth = Mathf.Max(3f, bodyWidth);

        SetBackground(bodySpriteBorder, bodySpriteName, bodySpriteUVs, bodyWidth, bodyHeight);

        backGround.gameObject.AddComponent(typeof(BoxCollider));
        SpeechBubbleAttach attachSB = (SpeechBubbleAttach)backGround.gameObject.AddComponent(typeof(SpeechBubbleAttach));
        attachSB.Bubble = this;

        // SetDestination clamps using Width and Height, so it comes after the background is set.
        SetDestination();

        // The previous arrow is destroyed before a new one is made, so each refresh leaves a
        // single arrow child.
        if (anchorSprite != null)
        {
            anchorSprite.Destroy();
        }

        if (anchorSpriteNumber >= 0)
        {
            // Addition binds tighter than |, so the arrow number plus its type offset is ORed into
            // the base sprite number.
            anchorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(35840 | anchorSpriteNumber + anchorSpriteNumberOffset, 1, 1);
        }
        else
        {
            anchorSprite = SpriteLoader.GetSpriteLoader().CreateSprite(anchorSpriteName_Final, anchorUVs, 1, 1);
        }

        // The panel is moved before the arrow is attached, and the arrow's local position is
        // relative to it.
        transform.position = destination;

        AddChild(anchorSprite);
        anchorSprite.transform.localPosition = anchorDestination;

        // Centres the hint horizontally near the bottom of the body.
        dismissText.transform.localPosition = new Vector3(Width / 2 - dismissText.Width / 2, 0.3f + dismissText.Height, -0.2f);

        dismissText.NormalisePosition();
        msgText.NormalisePosition();
    }

    /// <summary>
    /// Places the body beside anchor on a 20-unit board, kept 1 unit from the edges, and puts the
    /// arrow on the body edge facing the anchor; when clamping shifts the body, the arrow moves the
    /// other way. Example, up alignment with anchor x 8, offset 1 and Width 14: vX = 7, and 7 + 14
    /// = 21 passes 19 by 2, so the body moves to x 5 and the arrow from local x 1 to 3.
    /// </summary>
    public void SetDestination()
    {
        float vX = anchor.x;
        float vY = anchor.y;
        float boardSize = 20;
        float padding = 1;
        float offset = this.bodyOffset;

        anchorSpriteName_Final = anchorSpriteName_UD;
        anchorSpriteNumber = -1;
        anchorUVs = new Vector4(0, 0, 30, 30);
        anchorDestination = new Vector3(offset, -offset, -1.0f);

        float vYMouse = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).y;

        if (bubbleAlignment == SpeechBubbleAlign.up || bubbleAlignment == SpeechBubbleAlign.down)
        {
            anchorSpriteNumber = 0;

            // On the left half of the board the body extends right from the anchor; otherwise it
            // extends left, and the arrow is mirrored sideways and uses the next sprite number.
            if (vX < boardSize / 2)
            {
                vX -= offset;
                if (vX + Width > boardSize - padding)
                {
                    float size = vX + Width - (boardSize - padding);
                    anchorDestination = new Vector3(anchorDestination.x + size, anchorDestination.y, anchorDestination.z);
                    vX -= size;
                }
                anchorDestination = new Vector3(anchorDestination.x - anchorOffset.x, anchorDestination.y, anchorDestination.z);


                anchorSpriteNumber = 0;
            }
            else
            {
                vX = vX - Width + offset;

                anchorDestination = new Vector3(Width - offset - padding, anchorDestination.y, anchorDestination.z);
                if (vX < padding)
                {
                    anchorDestination = new Vector3(anchorDestination.x - (padding - vX), anchorDestination.y, anchorDestination.z);
                    vX = padding;
                }

                anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
                anchorDestination = new Vector3(anchorDestination.x + anchorOffset.x, anchorDestination.y, anchorDestination.z);

                anchorSpriteNumber = 1;
            }

            // Up puts the body above the anchor with the arrow below it; down puts the body below,
            // with the arrow flipped vertically onto its top edge and two added to the sprite
            // number.
            if (bubbleAlignment == SpeechBubbleAlign.up)
            {
                vY += offset;
                anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - anchorOffset.y, anchorDestination.z);
                if (vY + Height > boardSize - padding)
                {
                    vY = boardSize - Height - padding;
                    anchorDestination = new Vector3(anchorDestination.x, 22, anchorDestination.z);
                }
            }
            else if (bubbleAlignment == SpeechBubbleAlign.down)
            {
                vY = vY - Height - offset;

                anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
                anchorDestination = new Vector3(anchorDestination.x, Height + anchorOffset.y, anchorDestination.z);

                if (vY < padding)
                {
                    vY = padding;
                    anchorDestination = new Vector3(anchorDestination.x, -22, anchorDestination.z);
                }
                anchorSpriteNumber += 2;
            }
        }

        // Left/right uses the side-arrow sprite. Anchors in the lower half grow the body upward,
        // and anchors in the upper half grow it downward with the arrow flipped vertically.
        if (bubbleAlignment == SpeechBubbleAlign.left || bubbleAlignment == SpeechBubbleAlign.right)
        {
            anchorSpriteName_Final = anchorSpriteName_LR;
            anchorDestination = new Vector3(-offset, offset, anchorDestination.z);
            anchorSpriteNumber = 4;

            if (vY < boardSize / 2)
            {
                vY -= offset;
                anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - anchorOffset.x, anchorDestination.z);
                if (vY + Height > boardSize - padding)
                {
                    anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y + (vY + Height - (boardSize - padding)), anchorDestination.z);
                    vY = boardSize - Height - padding;
                }
            }
            else
            {
                vY = vY - Height + offset;

                anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
                anchorDestination = new Vector3(anchorDestination.x, Height - offset * 2 + anchorOffset.x, anchorDestination.z);
                if (vY < padding)
                {
                    anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - (padding - (vY - Height)), anchorDestination.z);
                    vY = padding;
                }

                anchorSpriteNumber++;
            }

            // Right puts the body to the anchor's right. Left puts it to the anchor's left, with
            // the arrow moved to the far edge, mirrored, and two added to its number.
            if (bubbleAlignment == SpeechBubbleAlign.right)
            {
                vX += offset;
                anchorDestination = new Vector3(anchorDestination.x - anchorOffset.y, anchorDestination.y, anchorDestination.z);

                if (vX + Width > boardSize - padding)
                {
                    float size = vX + Width - (boardSize - padding);
                    anchorDestination = new Vector3(anchorDestination.x + size, 22, anchorDestination.z);
                    vX -= size;
                }
            }
            else if (bubbleAlignment == SpeechBubbleAlign.left)
            {
                vX = vX - Width - offset;
                anchorDestination = new Vector3(Width + anchorOffset.y, anchorDestination.y, anchorDestination.z);

                anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
                if (vX < padding)
                {
                    anchorDestination = new Vector3(anchorDestination.x, 22, anchorDestination.z);
                    vX = padding;
                }

                anchorSpriteNumber += 2;
            }
        }

        destination = new Vector3(vX, vY, transform.position.z);

        // Type none overrides all of the above and centres the body on the board point (10, 10).
        if (bubbleType == SpeechBubbleType.none)
        {
            destination = new Vector3(10 - Width / 2, 10 - Height / 2, transform.position.z);
        }
    }

    /// <summary>
    /// While visible, any left-button or space release, wherever it happens, makes a bubble without
    /// buttons queue an advance event until the last message and then a close event.
    /// </summary>
    public override void Update()
    {
        if (Visible)
        {
            if (Input.GetMouseButtonUp(0) || Input.GetKeyUp(KeyCode.Space))
            {
                if (buttons.Count == 0)
                {
                    // More messages
                    if (messageIndex < messages.Count - 1)
                    {
                        EventManager.AddEvent(new UIadvanceSpeechBubbleEvent(this));
                    }
                    // Close
                    else
                    {
                        EventManager.AddEvent(new UIClosePanelEvent(this));
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Centre of grid cell (x, y) in board space, shifted by the level's position; cell (3, 2) of a
    /// level at the origin gives (3.5, 2.5).
    /// </summary>
    public static Vector2 ConvertGridPos(GridLevel _level, int _xPos, int _yPos)
    {
        return new Vector2(_xPos + 0.5f + _level.transform.position.x, _yPos + 0.5f + _level.transform.position.y);
    }
}
