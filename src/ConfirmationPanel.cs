/*
 * Builds a yes/no popup around a message. Each CreateNew builds the text and both buttons and
 * attaches the caller's event to Yes; the second overload also attaches one to No. It then
 * refreshes, shows and registers the panel as a popup. Both buttons always close the panel.
 * RefreshPanel sizes the speech-bubble background to the message and buttons and centres the panel
 * on the point (10, 10).
 */
using System;
using UnityEngine;

public class ConfirmationPanel : InfoPanelBase
{
    public TextMeshBase msgText;
    public PaperTextButton NoButton;
    public PaperTextButton YesButton;
    public string message;

    protected float leftMargin = 0.55f;

    public ConfirmationPanel()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// params lets callers list the Yes event's arguments inline; in this overload No only closes
    /// the panel.
    /// </summary>
    public static ConfirmationPanel CreateNew(string _message, Type _eventType, params object[] _eventArgs)
    {
        GameObject _gameObject = new GameObject();
        ConfirmationPanel confirmationPanel = (ConfirmationPanel)_gameObject.AddComponent(typeof(ConfirmationPanel));
        confirmationPanel.message = _message;
        confirmationPanel.PopulatePanel();
        // The caller's event is added after the close event that PopulatePanel already put on Yes,
        // so Yes both closes the panel and raises the event.
        confirmationPanel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventType, _eventArgs);
        confirmationPanel.RefreshPanel();
        confirmationPanel.Visible = true;
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(confirmationPanel));

        return confirmationPanel;
    }

    public static ConfirmationPanel CreateNew(string _message, Type _eventTypeYes, object[] _eventArgsYes, Type _eventTypeNo, object[] _eventArgsNo)
    {
        GameObject _gameObject = new GameObject();
        ConfirmationPanel confirmationPanel = (ConfirmationPanel)_gameObject.AddComponent(typeof(ConfirmationPanel));
        confirmationPanel.message = _message;
        confirmationPanel.PopulatePanel();
        confirmationPanel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventTypeYes, _eventArgsYes);
        confirmationPanel.NoButton.AddEvent(MouseEventType.mouseRelease, _eventTypeNo, _eventArgsNo);
        confirmationPanel.RefreshPanel();
        confirmationPanel.Visible = true;
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(confirmationPanel));
        return confirmationPanel;
    }

    protected override void PopulatePanel()
	{
        this.TextDefaultColor = Color.black;

        // Only z = -15 lasts, because RefreshPanel recomputes x and y but keeps the current z.
        base.transform.position = new Vector3(5.5f, 4f, -15f);

        this.msgText = TextMeshBase.CreateNew();
        this.msgText.DefaultColor = this.TextDefaultColor;
        this.AddChild(this.msgText);
        // Provisional position; RefreshPanel moves the text to the top of the sized background.
        this.msgText.transform.localPosition = new Vector3(leftMargin, 0.45f, -1f);

        this.NoButton = PaperTextButton.CreateNew(3f, 1f, "No", 2, "fonts/DDCalli_18");
        this.AddChild(this.NoButton);
        this.NoButton.transform.localPosition = new Vector3(5f, 0.5f, -2f);
        this.NoButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[]
		{
			this
		});

        this.YesButton = PaperTextButton.CreateNew(3f, 1f, "Yes", 2, "fonts/DDCalli_18");
        this.AddChild(this.YesButton);
        this.YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
        this.YesButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[]
		{
            this
		});
    }

	public override void RefreshPanel()
	{
		base.RefreshPanel();

        this.msgText.DefaultColor = this.TextDefaultColor;
        this.msgText.Text = this.message;

        Debug.Log(this.message);
        Debug.Log(this.TextDefaultColor.ToString());

        this.msgText.DefaultColor = this.TextDefaultColor;

        Vector3 _TextSize = new Vector3(this.msgText.Width, this.msgText.Height, 0f);
        float _BackLeftMargin = this.leftMargin;
        // Width is the larger of the message width and both button widths plus one margin, plus a
        // margin on each side. Text 8 wide with two 3-wide buttons and a 0.55 margin gives max(8,
        // 6.55) + 1.1 = 9.1. Height is the text height plus 3, which leaves room for the buttons.
        float _BackgroundWidth = Mathf.Max(_TextSize.x, NoButton.Width + YesButton.Width + leftMargin) + leftMargin*2f;
        float _BackgroundHeight = _TextSize.y + 3f;

        this.SetBackground(12, "textures/UI/panels/speechBubble", new Vector4(0f, 0f, 32f, 32f), _BackgroundWidth, _BackgroundHeight);
        // Centres the panel on (10, 10) using its new size, so a 9.1 by 5 panel is placed at
        // (5.45, 7.5).
        base.transform.position = new Vector3(10f - this.Width / 2f, 10f - this.Height / 2f, base.transform.position.z);
        this.msgText.transform.localPosition = new Vector3(0.55f, this.Height - 0.5f, -1f);
        // No is right-aligned 1 unit from the right edge and Yes sits 1 unit from the left, both
        // 0.5 up.
        this.NoButton.transform.localPosition = new Vector3(this.Width - NoButton.Width - 1f, 0.5f, -2f);
        this.YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
	}
}
