/*
 * Shows a tutorial pointer overlay over a 26.666666-by-20 area: four translucent boxes with
 * colliders darken everything except a highlight rectangle. A hand sprite slides in from one side
 * each frame until it meets that rectangle, and a speech bubble with the message then appears
 * beside it once. CreateNew sets the rectangle and side before PopulatePanel builds the layout and
 * registers the panel as a popup. Any mouse button release destroys the panel. Text must be set
 * before the hand arrives, since ShowText reads the message only once.
 */
using UnityEngine;

public class AdvisorHandSlidePanel : InfoPanelBase
{
    /// <summary>
    /// Layout, as PopulatePanel uses it: x is the left edge, y the bottom edge, z the right edge, w
    /// the top edge.
    /// </summary>
    protected Vector4 highlightBox;//in kingdom coordinates
    protected AdvisorHandAppearanceEnum appearsFrom;
    protected SpriteBase handSprite;
    protected SpriteBase speechBubble;
    protected TextMeshBase messageText;

    protected string message;
    /// <summary>
    /// Set once the bubble is built, so ShowText does its work a single time even though Update
    /// calls it every frame after the hand arrives.
    /// </summary>
    protected bool messageAppeared;

    public string Text
    {
        get { return message; }
        set { message = value; }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Set after the base setup so it replaces whatever the base chose.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static AdvisorHandSlidePanel CreateNew(Vector4 _highlightBox)
    {
        // The side is chosen by comparing the box's horizontal middle with half the 26.666666
        // width: a box from x 2 to 6 has xMid 4, which is below 13.333333, so the hand comes from
        // the right; otherwise it comes from the left.
        float xMid = _highlightBox.x + (_highlightBox.z - _highlightBox.x) / 2;
        float yMid = _highlightBox.y + (_highlightBox.y - _highlightBox.w) / 2;

        AdvisorHandAppearanceEnum appearsFrom = AdvisorHandAppearanceEnum.left;

        if(xMid < 13.333333f)
            appearsFrom = AdvisorHandAppearanceEnum.right;

        return CreateNew(_highlightBox, appearsFrom);
    }

    public static AdvisorHandSlidePanel CreateNew(Vector4 _highlightBox, AdvisorHandAppearanceEnum _appearFrom)
    {
        GameObject go = new GameObject();
        AdvisorHandSlidePanel handPanel = (AdvisorHandSlidePanel)go.AddComponent(typeof(AdvisorHandSlidePanel));

        // Both fields must be set before PopulatePanel, which reads them to place the boxes and
        // the hand.
        handPanel.highlightBox = _highlightBox;
        handPanel.appearsFrom = _appearFrom;

        handPanel.PopulatePanel();
        handPanel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(handPanel));

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(.1f, .1f);
        EventManager.AddEvent(new UISetCustomFadePanelEvent(sprite, new Vector2(-1, -1)));
        return handPanel;
    }

    protected override void PopulatePanel()
    {
        transform.localPosition = new Vector3(0, 0, -5);

        ClearBackground();

        Color boxColor = new Color(0, 0, 0, .50f);

        // The left and right strips span the full height outside x..z, and the up and down strips
        // fill x..z above w and below y, leaving only the highlight rectangle uncovered.
        SpriteBase spriteLeft = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.x, 20);
        SpriteBase spriteUp = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.z - highlightBox.x, 20 - highlightBox.w);
        SpriteBase spriteDown = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.z - highlightBox.x, highlightBox.y);
        SpriteBase spriteRight = SpriteLoader.GetSpriteLoader().CreateBlankSprite(26.666666f - highlightBox.z, 20);

        // The highlight is the only area without one of these colliders.
        spriteLeft.gameObject.AddComponent<BoxCollider>();
        spriteUp.gameObject.AddComponent<BoxCollider>();
        spriteDown.gameObject.AddComponent<BoxCollider>();
        spriteRight.gameObject.AddComponent<BoxCollider>();

        spriteLeft.SetColor(boxColor);
        spriteUp.SetColor(boxColor);
        spriteDown.SetColor(boxColor);
        spriteRight.SetColor(boxColor);

        AddChild(spriteLeft);
        AddChild(spriteUp);
        AddChild(spriteDown);
        AddChild(spriteRight);

        spriteLeft.transform.localPosition = new Vector3(0, 0, 0);
        spriteUp.transform.localPosition = new Vector3(highlightBox.x, highlightBox.w, 0);
        spriteDown.transform.localPosition = new Vector3(highlightBox.x, 0, 0);
        spriteRight.transform.localPosition = new Vector3(highlightBox.z, 0, 0);

        switch (appearsFrom)
        {
            case AdvisorHandAppearanceEnum.left:

                // Same sheet region as the right-side hand with its x bounds swapped; the 124 by
                // 59 pixel region is drawn at 30 pixels per unit, about 4.13 by 1.97 units.
                handSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(611, 399, 487, 458),
                    124.0f / 30.0f, 59.0f / 30.0f);
                AddChild(handSprite);
                // Starts just off the left edge, vertically centred on the highlight.
                handSprite.transform.localPosition = new Vector3(-handSprite.Width, highlightBox.y + (highlightBox.w - highlightBox.y) / 2 - handSprite.Height / 2, -.1f);

                handSprite.Visible = true;

                break;

            case AdvisorHandAppearanceEnum.right:

                handSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(487, 399, 611, 458),
                    124.0f / 30.0f, 59.0f / 30.0f);

                AddChild(handSprite);
                // Starts at the right edge, x 26.666666, vertically centred on the highlight.
                handSprite.transform.localPosition = new Vector3(26.666666f, highlightBox.y + (highlightBox.w - highlightBox.y) / 2 - handSprite.Height / 2, -.1f);

                handSprite.Visible = true;

                break;
        }
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
            Destroy();

        switch (appearsFrom)
        {
            case AdvisorHandAppearanceEnum.left:

                // Moves right one unit per frame, and Mathf.Min clamps the last step onto the
                // target so the inequality can become false. For example, box x 10 and width 4.13
                // give a target of 5.87, reached from -4.13 on the tenth frame.
                if (handSprite.transform.localPosition.x != highlightBox.x - handSprite.Width)
                    handSprite.transform.localPosition = new Vector3(Mathf.Min(handSprite.transform.localPosition.x + 1,
                        highlightBox.x - handSprite.Width), handSprite.transform.localPosition.y, handSprite.transform.localPosition.z);
                else
                    ShowText();

                break;

            case AdvisorHandAppearanceEnum.right:

                // Mirrors the left case: moves left one unit per frame, clamped by Mathf.Max so it
                // lands exactly on the box's right edge.
                if (handSprite.transform.localPosition.x != highlightBox.z)
                    handSprite.transform.localPosition = new Vector3(Mathf.Max(handSprite.transform.localPosition.x - 1,
                        highlightBox.z), handSprite.transform.localPosition.y, handSprite.transform.localPosition.z);
                else
                    ShowText();

                break;
        }
    }

    void ShowText()
    {
        if (!messageAppeared)
        {
            // Text width is at most 10 units and shrinks to the room beside the hand; a left hand
            // at x 5.87 leaves 5.87 - 3 = 2.87.
            float desiredWidth = 10;

            if (appearsFrom == AdvisorHandAppearanceEnum.left)
                desiredWidth = Mathf.Min(desiredWidth, handSprite.transform.localPosition.x - 3);

            if (appearsFrom == AdvisorHandAppearanceEnum.right)
                desiredWidth = Mathf.Min(desiredWidth, 24 - handSprite.transform.localPosition.x - handSprite.Width);

            messageText = TextMeshBase.CreateNew();
            messageText.DefaultColor = Color.black;
            messageText.Width = desiredWidth;
            messageText.Text = message;

            // The bubble is one unit larger than the text in each direction, which gives the
            // half-unit inset used below.
            speechBubble = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/speechBubble", new Vector4(0, 0, 32, 32),
                messageText.Width + 1, messageText.Height + 1, 12, 12);

            speechBubble.AddChild(messageText);
            AddChild(speechBubble);

            messageText.transform.localPosition = new Vector3(.5f, speechBubble.Height - .5f, -.2f);

            if (appearsFrom == AdvisorHandAppearanceEnum.left)
            {
                // Placed left of the hand with a one-unit gap and centred on its height; the right
                // case mirrors this.
                speechBubble.transform.localPosition = new Vector3(handSprite.transform.localPosition.x - speechBubble.Width - 1,
                    handSprite.transform.localPosition.y + handSprite.Height / 2 - speechBubble.Height / 2, -.1f);
            }

            if (appearsFrom == AdvisorHandAppearanceEnum.right)
            {
                speechBubble.transform.localPosition = new Vector3(handSprite.transform.localPosition.x + handSprite.Width + 1,
                    handSprite.transform.localPosition.y + handSprite.Height / 2 - speechBubble.Height / 2, -.1f);
            }

            messageAppeared = true;

            // These checks use world position and keep the bubble between y 0 and 20.
            if (speechBubble.transform.position.y < 0)
                speechBubble.transform.position = new Vector3(speechBubble.transform.position.x, 0, speechBubble.transform.position.z);

            if (speechBubble.transform.position.y + speechBubble.Height > 20)
                speechBubble.transform.position = new Vector3(speechBubble.transform.position.x, 20 - speechBubble.Height, speechBubble.transform.position.z);

            float pixelRound = 1.0f / 30.0f;

            // Snaps to the 1/30-unit pixel grid by flooring: x 5.4567 becomes 163 pixels, which is
            // 5.4333.
            float xMod = Mathf.Floor(speechBubble.transform.position.x / pixelRound);
            xMod *= pixelRound;

            //we want to make it the top of the sprite at a pixel
            float yMod = Mathf.Floor(speechBubble.transform.position.y / pixelRound);
            yMod *= pixelRound;

            speechBubble.transform.position = new Vector3(xMod, yMod, speechBubble.transform.position.z);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        Visible = true;
    }
}
