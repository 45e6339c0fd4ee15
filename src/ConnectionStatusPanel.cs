/*
 * Shows a small online or offline icon that also acts as a button. RefreshPanel picks the sprite
 * and tooltip from InfoCarrier's Online flag and rebuilds the button each time, so click events
 * never pile up. A click clears the ignore-save-fail setting and asks for a kingdom save under the
 * current profile with this panel's type. Unless TestOnline is set, it also queues a login
 * attempt.
 */
using UnityEngine;

public class ConnectionStatusPanel : InfoPanelBase
{
    public ButtonBase connectionButton;

    public ConnectionStatusPanel()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static ConnectionStatusPanel CreateNew()
    {
        GameObject _gameObject = new GameObject();
        ConnectionStatusPanel connectionStatusPanel = (ConnectionStatusPanel)_gameObject.AddComponent(typeof(ConnectionStatusPanel));
        connectionStatusPanel.PopulatePanel();
        connectionStatusPanel.RefreshPanel();
        connectionStatusPanel.Visible = true;

        return connectionStatusPanel;
    }

    protected override void PopulatePanel()
    {
        // The panel is sized to the button it will hold; no children are added here, and
        // RefreshPanel creates the button.
        width = 0.8666667f;
        height = 0.6666667f;
        base.transform.position = new Vector3(25.3f, 19.2f, -3.2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        SpriteBase _sprite;
        string text;
        if (InfoCarrier.GetInfoCarrier().Online)
        {
            // The online and offline icons are neighbouring cells in the same row of one sheet.
            _sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(213f, 989f, 239f, 1009f), 0.8666667f, 0.6666667f);
            text = this.textManager.GetText("System_ConnectionStatus_Online");
        }
        else
        {
            _sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(240f, 989f, 266f, 1009f), 0.8666667f, 0.6666667f);
            text = this.textManager.GetText("System_ConnectionStatus_Offline");
        }

        if (this.connectionButton != null)
        {
            this.connectionButton.Destroy();
        }

        this.connectionButton = ButtonBase.CreateNew(0.8666667f, 0.6666667f, _sprite, _sprite, _sprite);
        this.AddChild(this.connectionButton);
        this.connectionButton.transform.localPosition = new Vector3(0f, 0f, -0.1f);
        this.connectionButton.ToolTip = text;
        this.connectionButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[]
        {
            false
        });
        // ProfileName and the panel type are read when the button is built, so a profile change
        // takes effect only after the next refresh.
        this.connectionButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomEvent), new object[]
        {
            InfoCarrier.GetInfoCarrier().ProfileName,
            base.GetType()
        });

        if(!InfoCarrier.GetInfoCarrier().TestOnline)
        {
            this.connectionButton.AddEvent(MouseEventType.mouseClick, typeof(LoginAttemptEvent), new object[]
            {
                string.Empty,
                string.Empty,
                true,
                true
            });
        }

        // A button that AddChild left without a parent is destroyed instead of being left loose.
        if (this.connectionButton.Parent == null)
        {
            this.connectionButton.Destroy();
        }
    }
}
