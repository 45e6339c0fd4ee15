/*
 * A popup panel with one OK button whose mouse release raises a UIClosePanelEvent for the panel.
 * CreateNew builds, populates, refreshes and shows it, then registers it as a popup through
 * EventManager. PlayerInteract triggers the same close path by firing the button's release event.
 */
using UnityEngine;

public class TestPanel : InfoPanelBase
{
    public ButtonBase okButton;
    public SlideSelector mySlider;

    public int textureType;

    public int width;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// PopulatePanel must run before RefreshPanel, because RefreshPanel repositions okButton, which
    /// PopulatePanel creates.
    /// </summary>
    public static TestPanel CreateNew(int _textureType)
    {
        GameObject panelObj = new GameObject();
        TestPanel panel = (TestPanel)panelObj.AddComponent(typeof(TestPanel));
        panel.textureType = _textureType;
        panel.PopulatePanel();
        panel.RefreshPanel();
        panel.Visible = true;

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        return panel;
    }

    protected override void PopulatePanel()
    {
        transform.position = new Vector3(5.5f, 5f, -15f);

        okButton = TextButton.CreateNew(3f, 1f, "OK");
        AddChild(okButton);
        okButton.transform.localPosition = new Vector3(8f, 3.5f + 3, -2);
        okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();

        if (okButton.ButtonEnabled)
        {
            okButton.FireEvent(MouseEventType.mouseRelease);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        SpriteBase background = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 10f, 10f, 3, 3, 3, 3);
        SetBackground(background);

        // textureType shifts the panel diagonally. For example, textureType 1 and Height 4 place
        // it at (6.5, 9).
        transform.position = new Vector3(5.5f + textureType, 10 - Height / 2 + textureType, transform.position.z);
        // Pins the button to the right edge, 4 units in from Width.
        okButton.transform.localPosition = new Vector3(Width - 4f, 0, -2);
    }
}
