/*
 * Shows a tutorial overlay with animated pointing hands, a collider layer with cut-out holes, and
 * an optional advisor portrait with a speech bubble, then fires a chain of events when it closes.
 * CreateNew stores the settings and registers an AdvisorHandsPanelHandler. That handler sets Show
 * once no toasts are on screen, and Start or Update then builds the visuals exactly once. The
 * panel closes in one of two ways: on key release when closeEventType has no Type, or when the
 * handler receives an event of that type. Either way FireDeathEvents queues the follow-up events.
 * A QuestCompleteEvent for the panel's questType destroys the panel without firing them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class
AdvisorHandsPanel : InfoPanelBase
{
    /// <summary>
    /// Rectangles passed as the third argument to BSPrect. If BSPrect reports an error, the panel
    /// only shows an overlap message and creates no colliders.
    /// </summary>
    protected List<Vector4> highlightBoxes;
    /// <summary>
    /// One entry per hand: x and y give the holder's local position. The sign of z picks the hand's
    /// facing: z &gt;= 0 uses the sheet regions as given, and a negative z mirrors them.
    /// </summary>
    protected List<Vector3> handSpriteInfo;
    protected string message;
    /// <summary>
    /// x and y place the advisor portrait. The sign of z chooses a horizontal bubble (left or
    /// right) or a vertical one (up or down).
    /// </summary>
    protected Vector3 messageBoxInfo;
    /// <summary>
    /// A null Type means the panel closes on key release and the bubble shows dismiss text.
    /// Otherwise the handler closes the panel when an event of this type arrives.
    /// </summary>
    protected TypeWrapper closeEventType;
    /// <summary>
    /// Queued in list order by FireDeathEvents, before the UIClosePanelEvent.
    /// </summary>
    protected List<GameEvent> onCloseFireEventList;

    protected List<SpriteBase> handSprites;
    protected SpriteBase advisorPortrait;
    protected SpeechBubbleGraphicPanel speechBubble;

    protected AdvisorHandsPanelHandler handler;

    protected TypeWrapper questType;

    /// <summary>
    /// Set once the visuals are built. It stops a second build and gates both closing paths, so
    /// nothing closes a panel that was never shown.
    /// </summary>
    protected bool alreadyShown = false;

    /// <summary>
    /// Set by the handler when no toasts are showing. Start and Update build nothing until it is
    /// true.
    /// </summary>
    protected bool show = false;
    public bool Show { get
        {
            return show;
        } set
        {
            show = value;
        } }
    public bool AlreadyShown { get { return alreadyShown; } }
    public TypeWrapper QuestType
    {
        get
        {
            return questType;
        }
    }

    protected bool queueDestruction = false;

    public AdvisorHandsPanel() { }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// The panel stays invisible until Show is true. The handler constructor sets it at once if no
    /// toasts are showing; otherwise it waits for a UIToastRemoveEvent. The localPosition set here
    /// is later replaced by PopulatePanel.
    /// </summary>
    public static AdvisorHandsPanel
    CreateNew
    (
        List<Vector4> _highlightBoxes,
        List<Vector3> _handPositions,
        string _message,
        Vector3 _messagePos,
        TypeWrapper _closeEventType,
        List<GameEvent> _onCloseFireEvents,
        TypeWrapper _questType
    )
    {
        GameObject go = new GameObject();
        AdvisorHandsPanel newPanel = (AdvisorHandsPanel) go.AddComponent(typeof(AdvisorHandsPanel));
        newPanel.highlightBoxes = _highlightBoxes;
        newPanel.handSpriteInfo = _handPositions;
        newPanel.message = _message;
        newPanel.messageBoxInfo = _messagePos;
        newPanel.closeEventType = _closeEventType;
        newPanel.onCloseFireEventList = _onCloseFireEvents;
        newPanel.questType = _questType;
        newPanel.transform.localPosition = new Vector3(0f, -40f, 40f);
        // The handler is created after every field is set because its constructor may already flip
        // Show on this panel.
        newPanel.handler = new AdvisorHandsPanelHandler(newPanel, _closeEventType);
        EventManager.AddHandler(newPanel.handler);
        return newPanel;
    }

    protected override void PopulatePanel()
    {
        ClearBackground();

        transform.localPosition = new Vector3(0, 0, -1);

        // The outer rectangle is 320/12 ≈ 26.67 units wide by 20 high. The highlight boxes are
        // laid inside it.
        BSPrect prect = new BSPrect(new Vector4(0f,0f,320f / 12f, 20f), null, highlightBoxes);

        if(!prect.error) prect.CreateColliders(this);
        else EventManager.AddEvent(new UIShowMessageEvent("Your Holes Overlap"));

        // The BSPrect is destroyed whether or not it reported an error.
        prect.Destroy();

        handSprites = new List<SpriteBase>();

        foreach(Vector3 pos in handSpriteInfo)
        {
            DDGameObject holder = DDGameObject.CreateNew(0f, 0f);
            AddChild(holder);
            // This position is overwritten below in both branches of the z test.
            holder.transform.localPosition = new Vector3(pos.x, pos.y, -0.1f);

            AnimTransform handAtfOne = AnimTransform.CreateNew("AnimationClips/HandPoint", true, true, true);
            AnimTransform handAtfTwo = AnimTransform.CreateNew("AnimationClips/HandPoint", true, true, true);

            holder.AddChild(handAtfOne);
            handAtfOne.transform.localPosition = new Vector4(0, 0, 0);

            holder.AddChild(handAtfTwo);
            handAtfTwo.transform.localPosition = new Vector4(0, 0, 0);

            float waitOne = 0;
            float waitTwo = 0.0f;
         
            Vector4 coordsOne;
            Vector4 coordsTwo;

            float colOneShitX = 0f;

            // Example: (10.5, 5.5, -1) has a negative z. Both regions get their x1 and x2 swapped,
            // the holder moves to x = 10.0, and the second sprite is offset 0.3 in x.
            if(pos.z >= 0)
            {
                coordsOne = new Vector4(487, 399, 615, 469);
                coordsTwo = new Vector4(487, 472, 615, 542);
                holder.transform.localPosition = new Vector3(pos.x, pos.y, -0.1f);
            }
            else
            {
                coordsOne = new Vector4(615, 399, 487, 469);
                coordsTwo = new Vector4(615, 472, 487, 542);
                holder.transform.localPosition = new Vector3(pos.x - 0.5f, pos.y, -0.1f);

                colOneShitX = 0.3f;
            }

            // The region 487..615 by 399..469 is 128 by 70 pixels. Dividing by 30 gives a sprite
            // of about 4.27 by 2.33 units.
            SpriteBase spriteOne = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", coordsOne, 128f / 30f, 70f / 30f);
            handAtfOne.AddChild(spriteOne);
            spriteOne.transform.localPosition = new Vector3(0f, 0f, -0.1f);
            spriteOne.Visible = true;
            // Only the first sprite of each hand is kept in handSprites; the second is reachable
            // only through its AnimTransform.
            handSprites.Add(spriteOne);

            SpriteBase spriteTwo = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", coordsTwo, 128f / 30f, 70f / 30f);
            handAtfTwo.AddChild(spriteTwo);
            spriteTwo.transform.localPosition = new Vector3(colOneShitX, 0f, 0f);
            spriteTwo.Visible = true;

            // Both delays are 0, so the two layers of each hand start together.
            handAtfTwo.Play(waitOne, true);
            handAtfOne.Play(waitTwo, true);
        }

        // An empty message skips the portrait and bubble entirely, leaving only the hands and
        // holes.
        if (message != string.Empty)
        {

            // A 128-pixel region at 60 pixels per unit gives a portrait about 2.13 units square.
            advisorPortrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 128f / 60f, 128f / 60f);
            AddChild(advisorPortrait);
            advisorPortrait.Visible = true;
            advisorPortrait.transform.localPosition = new Vector3(messageBoxInfo.x, messageBoxInfo.y, -0.1f);

            // The paper is 0.5 larger in each dimension and offset by -0.25, so it extends 0.25
            // past every edge of the portrait. It sits 0.1 further along z.
            SpriteBase paper = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(advisorPortrait.Width + (0.5f), advisorPortrait.Height + (0.5f), 2);
            advisorPortrait.AddChild(paper);
            paper.transform.localPosition = new Vector3(-0.25f, -0.25f, 0.1f);


            Vector2 pos;
            SpeechBubbleAlign align = SpeechBubbleAlign.none;

            // The tests use the portrait centre in local coordinates, but the bubble anchor uses
            // world coordinates. Example: messageBoxInfo (1,1,-1) gives a centre y of 1 + 1.07 =
            // 2.07, which is below 10. So align is up and the anchor sits at the portrait's top
            // centre. The thresholds 13 and 10 are roughly half of the 26.67 by 20 area.
            if (messageBoxInfo.z >= 0f)
            {
                if (advisorPortrait.transform.localPosition.x + advisorPortrait.Width / 2f < 13f)
                {
                    pos = new Vector2(advisorPortrait.transform.position.x + advisorPortrait.Width, advisorPortrait.transform.position.y - advisorPortrait.Height / 2f + 2f);
                    align = SpeechBubbleAlign.right;
                }
                else
                {
                    pos = new Vector2(advisorPortrait.transform.position.x, advisorPortrait.transform.position.y - advisorPortrait.Height / 2f);
                    align = SpeechBubbleAlign.left;
                } 
            }
            else
            {
                if(advisorPortrait.transform.localPosition.y + advisorPortrait.Height / 2f < 10f)
                {
                    pos = new Vector2(advisorPortrait.transform.position.x + advisorPortrait.Width / 2f, advisorPortrait.transform.position.y + advisorPortrait.Height);
                    align = SpeechBubbleAlign.up;
                }
                else
                {
                    pos = new Vector2(advisorPortrait.transform.position.x + advisorPortrait.Width / 2f, advisorPortrait.transform.position.y);
                    align = SpeechBubbleAlign.down;
                }
            }

            speechBubble = SpeechBubbleGraphicPanel.CreateNew(message, null, ImageAlign.left, pos, align, SpeechBubbleType.speech);
            AddChild(speechBubble);
            speechBubble.Visible = true;
            if (closeEventType.Type == null) speechBubble.ShowDismissText = true;
        }
    }

    /// <summary>
    /// Start covers a Show that was already true before the first frame. Update covers a Show that
    /// becomes true later. Both share the alreadyShown guard.
    /// </summary>
    public void Start()
    {
        if(!alreadyShown && show)
        {
            PopulatePanel();
            RefreshPanel();

            EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));
            SpriteBase blank = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.1f, 0.1f, false);

            // Registers the panel as a popup and sets a custom fade using a 0.1 by 0.1 blank
            // sprite at (-1, -1).
            EventManager.AddEvent(new UISetCustomFadePanelEvent(blank, new Vector2(-1.0f, -1.0f)));

            alreadyShown = true;
        }
    }

    public void Update()
    {
    
        // Closing happens on release, not on press. A held key only arms queueDestruction, and
        // FireDeathEvents runs on the first frame with no key down. This keeps the key that opened
        // the panel from also closing it. The flag is cleared when FireDeathEvents runs, so one
        // release fires it once.
        if (closeEventType.Type == null && alreadyShown)
        {
            if (Input.anyKey)
            {
                queueDestruction = true;
            }
            else if (queueDestruction)
            {
                queueDestruction = false;
                FireDeathEvents();
            }
        }

        // Repeats the Start sequence for panels whose Show became true after Start ran, for
        // example after a toast was removed.
        if (!alreadyShown && show)
        {
            PopulatePanel();
            RefreshPanel();

            EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));
            SpriteBase blank = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.1f, 0.1f, false);

            EventManager.AddEvent(new UISetCustomFadePanelEvent(blank, new Vector2(-1.0f, -1.0f)));

            alreadyShown = true;
        }
    }

    /// <summary>
    /// Unregisters the handler so it stops receiving events once the panel is gone. This path does
    /// not queue onCloseFireEventList.
    /// </summary>
    public override void Destroy()
    {
        if(handler != null) EventManager.RemoveHandler(handler);
        base.Destroy();
    }


    /// <summary>
    /// The handler is removed first, so no later event reaches it. The close events are queued in
    /// order, and then the panel's own close event is queued.
    /// </summary>
    public void FireDeathEvents()
    {
        if (handler != null) EventManager.RemoveHandler(handler);
        foreach (GameEvent e in onCloseFireEventList)
        {
            EventManager.AddEvent(e);
        }
        EventManager.AddEvent(new UIClosePanelEvent(this));
    }
}

/// <summary>
/// Connects a panel to the event system. It shows the panel when toasts clear, closes it on the
/// configured event type, and destroys it when its quest completes. 1000 is passed to the base
/// constructor.
/// </summary>
public class AdvisorHandsPanelHandler : GameEventHandler
{
    protected AdvisorHandsPanel panel;
    protected Type closeType;

    public AdvisorHandsPanelHandler(AdvisorHandsPanel _panel, TypeWrapper _myType)
    : base(1000)
    {
        panel = _panel;
        closeType = _myType.Type;
        // The close type is registered only when one was given. Panels without one rely on the
        // key-release path in Update.
        if (_myType.Type != null) typeList.Add(_myType.Type);
        typeList.Add(typeof(UIToastRemoveEvent));
        typeList.Add(typeof(QuestCompleteEvent));

        if(!KingdomManager.toastManager.ShowingToasts)
        {
            panel.Show = true;
        }
    }

    /// <summary>
    /// Every tutorial panel carries its quest's type, so completing that quest destroys any panels
    /// of the same quest that are still open.
    /// </summary>
    public void ProcessGameEvent(QuestCompleteEvent _event)
    {
        if(panel != null && _event.questType.Type == panel.QuestType.Type)
        {
            panel.Destroy();
        }
    }

    public void ProcessGameEvent(UIToastRemoveEvent _event)
    {
        if(!KingdomManager.toastManager.ShowingToasts)
        {
            panel.Show = true;
        }
    }

    /// <summary>
    /// A close-type event that arrives before the panel is shown is ignored, and the handler stays
    /// registered for the next one.
    /// </summary>
    public void ProcessGameEvent(GameEvent _event)
    {
        if(_event.GetType() == closeType && panel.AlreadyShown)
        {
            EventManager.RemoveHandler(this);
            panel.FireDeathEvents();
        }
    }

}
