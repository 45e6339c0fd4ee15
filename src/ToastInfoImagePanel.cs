/*
 * Shows a wrapped message with a portrait above it, on a paper background sized to fit both.
 * CreateNew sets the string and portrait and builds the children in PopulatePanel. RefreshPanel
 * then fills in the text and sizes the background. The overload adds a close event afterwards, and
 * that event is only read in Action. Update snaps the text once after the panel stops moving.
 */
using UnityEngine;

public class ToastInfoImagePanel : ToastInfoPanelBase
{
    public string msgString;
    public TextMeshBase msgText;
    protected GameEvent onCloseFireEvent;
    public SpriteBase portrait;
    public int width;

    public ToastInfoImagePanel()
    {

    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    public void Update()
    {
        base.Update();

        // The normalisedText flag makes this a one-time snap for each panel.
        if ((stoppedMoving) && (!normalisedText))
        {
            normalisedText = true;
            msgText.NormalisePosition();
        }
    }

    public static ToastInfoImagePanel CreateNew(string _message, SpriteBase _portrait)
    {

        GameObject instantiateTemp = new GameObject();
        ToastInfoImagePanel instantiatedDD = (ToastInfoImagePanel)instantiateTemp.AddComponent(typeof(ToastInfoImagePanel));

        instantiatedDD.msgString = _message;
        instantiatedDD.portrait = _portrait;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }


    public static ToastInfoImagePanel CreateNew(string _message, SpriteBase _portrait, GameEvent _onCloseFireEvent)
    {

        ToastInfoImagePanel instantiatedDD = CreateNew(_message, _portrait);

        instantiatedDD.onCloseFireEvent = _onCloseFireEvent;

        return instantiatedDD;
    }


    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        // The portrait is added without a null check, so CreateNew needs a non-null sprite.
        AddChild(portrait);

        msgText = TextMeshBase.CreateNew(fontString);
        msgText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        msgText.Width = 12f;
        AddChild(msgText);

        float xStart = 0.45f + 0.1f;
        msgText.transform.localPosition = new Vector3(xStart, 0.45f, -2f);
        portrait.transform.localPosition = new Vector3(xStart, 0.45f + msgText.Height, -2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The text is set before sizing, so msgText.Height reflects the new message.
        msgText.Text = msgString;


      

        float outerWidth = 12;

        // The height is the text plus the portrait plus a 2.55 margin; for example, text 2 high
        // and a portrait 3 high give a 12.9 by 7.55 background.
        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite(outerWidth + 0.9f, msgText.Height + portrait.Height + 1.35f + 1f + 0.2f, 0);
        SetBackground(back);

      


        msgText.transform.localPosition = new Vector3(0.4f, msgText.Height + 0.4f + 0.2f, -1);
        // With text 2 high, the text sits at y 2.6 and the portrait at y 3.05, just above it.
        portrait.transform.localPosition = new Vector3(0.8f, 0.45f + msgText.Height + 0.4f + 0.2f, -2f);

        msgText.NormalisePosition();
        portrait.NormalisePosition();
    }

    public override void Action()
    {
        base.Action();

        if (onCloseFireEvent != null)
        {
            EventManager.AddEvent(onCloseFireEvent);
        }
    }
}
