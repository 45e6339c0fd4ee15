/*
 * Builds a text toggle button with a bordered frame for each state and ties it to an OccupiedSlot
 * held in child. In the Preparation state a click first triggers that slot. The event passed to
 * the base then becomes toggled on or off to match the slot's Toggle after the trigger. In any
 * other kingdom state, clicks are ignored. MouseOut hides the hover display and re-tints any
 * overlay icon to match whether the button is enabled.
 */
using UnityEngine;

public class PrepToggleButton : TextToggleButton
{
    public SpriteBase overlayIcon;
    /// <summary>
    /// An optional slot that decides the toggle state. When it is null, a click passes the original
    /// event to the base unchanged.
    /// </summary>
    public OccupiedSlot child;

    public SpriteBase OverlayIcon
    {
        get
        {
            return overlayIcon;
        }
        set
        {
            if (overlayIcon != null)
            {
                overlayIcon.Destroy();
            }
            overlayIcon = value;
            AddChild(overlayIcon);
            // The overlay is placed at the local origin with z -0.1; it is not centred.
            overlayIcon.transform.localPosition = new Vector3(0f, 0f, -0.1f);
        }
    }



    public static PrepToggleButton CreateNew(float _width, float _height, string _text)
    {
        // Passes a null toggle icon to the four-argument form.
        return CreateNew(_width, _height, _text, null);
    }

    public static PrepToggleButton CreateNew(float _width, float _height, string _text, string _toggleIcon)
    {
        GameObject container = new GameObject("TextToggleButton");
        PrepToggleButton item = (PrepToggleButton)container.AddComponent(typeof(PrepToggleButton));

        item.normalTexture = "textures/UI/buttons/buttonFrame";
        item.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
        item.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
        item.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

        // All four frames are built hidden at z 0.2. Each comes from a 32 by 32 texture region
        // with borders of 8, stretched to the requested size.
        item.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(item.normalTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
        item.AddChild(item.normalSprite);
        item.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        item.normalSprite.Visible = false;

        item.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(item.mouseOverTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
        item.AddChild(item.mouseOverSprite);
        item.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        item.mouseOverSprite.Visible = false;

        item.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(item.clickedTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
        item.AddChild(item.clickedSprite);
        item.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        item.clickedSprite.Visible = false;

        item.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(item.disabledTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
        item.AddChild(item.disabledSprite);
        item.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        item.disabledSprite.Visible = false;

        // Only the normal frame's object gets the ButtonAttach and the BoxCollider, so input is
        // taken from that sprite's object, not from the container.
        item.currentSprite = item.normalSprite;
        ButtonAttach buttonattach = (ButtonAttach)item.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        item.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        buttonattach.Button = item;

        item.textMesh = TextMeshBase.CreateNew();
        item.AddChild(item.textMesh);
        item.Text = _text;
        item.width = _width;
        item.height = _height;
        item.PositionText();

        return item;
    }


    public override void FireEvent(MouseEventToggles _mouseEvent)
    {
        // Outside the Preparation state the event is dropped and the base handler never runs.
        if(KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
        {
            if (this.child != null)
            {
                // Trigger runs first so that the Toggle value read just below is the slot's new
                // state.
                this.child.Trigger();
                _mouseEvent = MouseEventToggles.toggledOff;
                if(child.Toggle)
                {
                    _mouseEvent = MouseEventToggles.toggledOn;
                }
			}
            base.FireEvent(_mouseEvent);

    	}
    }

    public override void MouseOut()
    {
        base.MouseOut();
        EventManager.AddEvent(new HideMouseOverButtonEvent());
        if(this.OverlayIcon != null)
        {
            // A disabled button gets a 0.2 gray overlay and then the disabled look; an enabled one
            // has its overlay reset to white.
            if(!buttonEnabled)
            {
                this.overlayIcon.SetColor(new Color(0.2f, 0.2f, 0.2f));
                    this.LookDisabled();
            }
            else
            {
                this.OverlayIcon.SetColor(Color.white);
            }
        }
    }
}
