/*
 * Displays a message on a paper background that is sized to the text and centred on the point (13,
 * 10). CreateNew builds the text child, lays it out and registers the panel as a popup. After
 * that, setting Message runs the layout again at once.
 */
using UnityEngine;

public class ConvertInfoPanel : InfoPanelBase
{
    public TextMeshBase msgText;

    public string message;

    public int width;

    public ConvertInfoPanel()
    {
    }

    /// <summary>
    /// The setter calls RefreshPanel, which needs msgText, so it works only after PopulatePanel;
    /// for that reason CreateNew writes the field directly.
    /// </summary>
    public string Message
    {
        get
        {
            return this.message;
        }
        set
        {
            this.message = value;
            this.RefreshPanel();
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static ConvertInfoPanel CreateNew(string _message)
    {
        GameObject _gameObject = new GameObject();
        ConvertInfoPanel convertInfoPanel = (ConvertInfoPanel)_gameObject.AddComponent(typeof(ConvertInfoPanel));
        convertInfoPanel.message = _message;

        convertInfoPanel.PopulatePanel();
        convertInfoPanel.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(convertInfoPanel));

        return convertInfoPanel;
    }

    protected override void PopulatePanel()
    {
        base.transform.position = new Vector3(5.5f, 5f, -15f);

        this.msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.msgText.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.AddChild(this.msgText);

        float _left = 0.55f;
        this.msgText.transform.localPosition = new Vector3(_left, 0.45f, -2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        this.msgText.Text = this.message;

        float _left = this.msgText.Width;

        // The background is 0.9 wider and 1 taller than the text.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(_left + 0.9f, this.msgText.Height + 1f, 3);
        this.SetBackground(sprite);
        base.transform.position = new Vector3(13f - this.Width / 2f, 10f - this.Height / 2f, base.transform.position.z);
        // y is the text height plus half the spare height, so text 2 tall on a 3-tall background
        // is placed at 2.5.
        this.msgText.transform.localPosition = new Vector3(0.4f, this.msgText.Height + (this.backGround.Height - this.msgText.Height) / 2f, -1f);
        // Every refresh also makes the panel visible.
        this.Visible = true;
    }
}
