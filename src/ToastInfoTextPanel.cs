/*
 * Shows a wrapped message on a paper background sized to the text. Action can queue an optional
 * close event, which the second overload adds after creation and which is only read in Action.
 * RefreshPanel sets the text before measuring it.
 */
using UnityEngine;

public class ToastInfoTextPanel : ToastInfoPanelBase
{
    public string msgString;
    public TextMeshBase msgText;
    protected GameEvent onCloseFireEvent;
    public int width;

    public ToastInfoTextPanel()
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
        
        // The normalisedText flag makes this a one-time snap after the panel stops moving.
        if ((stoppedMoving) && (!normalisedText))
        {
            normalisedText = true;
            msgText.NormalisePosition();
        }
    }

    public static ToastInfoTextPanel CreateNew(string _message)
    {

        GameObject instantiateTemp = new GameObject();
        ToastInfoTextPanel instantiatedDD = (ToastInfoTextPanel)instantiateTemp.AddComponent(typeof(ToastInfoTextPanel));

        instantiatedDD.msgString = _message;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }


    public static ToastInfoTextPanel CreateNew(string _message, GameEvent _onCloseFireEvent)
    {

        ToastInfoTextPanel instantiatedDD = CreateNew(_message);

        instantiatedDD.onCloseFireEvent = _onCloseFireEvent;

        return instantiatedDD;
    }


    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        msgText = TextMeshBase.CreateNew(fontString);
        msgText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        msgText.Width = 12f;
        AddChild(msgText);

        float xStart = 0.45f + 0.1f;
        // This position is provisional; RefreshPanel replaces it.
        msgText.transform.localPosition = new Vector3(xStart, 0.45f, -2f);
        
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        msgText.Text = msgString;


      

        float outerWidth = 12;

        // For example, text 3 high gives a 12.9 by 5.1 background.
        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite(outerWidth + 0.9f, msgText.Height + 0.9f + 1f + 0.2f, 0);
        SetBackground(back);

      


        // With text 3 high, the text sits at y 3.6, above the continue prompt that the base
        // refresh places at 0.4.
        msgText.transform.localPosition = new Vector3(0.4f, msgText.Height + 0.4f + 0.2f, -1);
       

        msgText.NormalisePosition();
      
    }

    public override void Action()
    {
        base.Action();

        // Without a close event, closing queues nothing.
        if (onCloseFireEvent != null)
        {
            EventManager.AddEvent(onCloseFireEvent);
        }
    }
}
