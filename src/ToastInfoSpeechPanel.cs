/*
 * Shows a portrait, a thin separator and wrapped speech text side by side, on a paper background
 * sized to the taller of the text and the portrait. CreateNew sets the portrait and message before
 * PopulatePanel builds the children. RefreshPanel then sets the text, sizes the background and
 * places everything measured down from the top.
 */
using UnityEngine;

public class ToastInfoSpeechPanel : ToastInfoPanelBase
{
    public string msgString;
    public TextMeshBase msgText;
    public SpriteBase portrait;
    public SpriteBase seperator;
    public int width;

    public ToastInfoSpeechPanel()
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

        // Snaps all three children once, after the panel stops moving.
        if ((stoppedMoving) && (!normalisedText))
        {
            normalisedText = true;
            msgText.NormalisePosition();
            portrait.NormalisePosition();
            seperator.NormalisePosition();
        }



    }

    public static ToastInfoSpeechPanel CreateNew(string _message, SpriteBase _portrait)
    {
        GameObject instantiateTemp = new GameObject();
        ToastInfoSpeechPanel instantiatedDD = (ToastInfoSpeechPanel)instantiateTemp.AddComponent(typeof(ToastInfoSpeechPanel));

        instantiatedDD.portrait = _portrait;
        instantiatedDD.msgString = _message;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }



    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        AddChild(portrait);

        seperator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/toasts/ToastRibbonsSheet", new Vector4(552, 0, 571, 83), 0.6333333f, 2.7666667f);
        AddChild(seperator);

        msgText = TextMeshBase.CreateNew(fontString);
        msgText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        // The text gets what the portrait and separator leave of 12; for example, a portrait 2
        // wide and a separator about 0.63 wide leave about 9.17.
        msgText.Width = 12f - portrait.Width - seperator.Width - 0.2f ;
        AddChild(msgText);

        portrait.transform.localPosition = new Vector3(0.4f, 0.45f, -2f);
        msgText.transform.localPosition = new Vector3(0.4f + portrait.Width, 0.45f, -2f);
        // These positions are provisional; RefreshPanel replaces them.
        seperator.transform.localPosition = new Vector3(0.4f + portrait.Width, 0.45f, -2f);
        
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The text is set before any height is read, so the sizes below reflect the new message.
        msgText.Text = msgString;



        float outerWidth = 12;
        // For example, text 2.5 high and a portrait 2 high give 2.5, so the background is 12.9 by
        // 4.6.
        float maxHeight = Mathf.Max(msgText.Height, portrait.Height);

        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite (outerWidth + 0.9f, maxHeight + 0.9f + 1f + 0.2f , 0);

        SetBackground(back);



        // Measured down from Height, which is read after the new background has been set.
        portrait.transform.localPosition = new Vector3(0.4f, Height - portrait.Height - 1.5f, -1);
        seperator.transform.localPosition = new Vector3(0.4f + portrait.Width + 0.1f, Height - seperator.Height - 1.3f, -1);
        // The text starts to the right of the separator, with a 0.1 gap.
        msgText.transform.localPosition = new Vector3(0.4f + portrait.Width + seperator.Width + 0.1f, Height - 1.5f, -1);
        


        msgText.NormalisePosition();

        portrait.NormalisePosition();
        seperator.NormalisePosition();
    }

    public override void Action()
    {
        base.Action();

      
    }
}
