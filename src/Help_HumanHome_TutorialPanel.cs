/*
 * A popup panel that shows the localized Human Home tutorial text with an OK button. CreateNew
 * adds the component to a new GameObject, populates and refreshes it, and registers it as a popup
 * panel. With RemoveOn set to Never, the panel stays until the OK button queues a
 * UIClosePanelEvent. Destroying it calls ToggleAllOff on the kingdom's building group.
 */
using UnityEngine;

//*  This class is used for the Human Home tutorial panel.

public class Help_HumanHome_TutorialPanel : InfoPanelBase
{
    public TextMeshBase msgText = null;
    public ButtonBase okButton = null;

    public string message;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    public static Help_HumanHome_TutorialPanel CreateNew()
    {
        GameObject go = new GameObject();
        Help_HumanHome_TutorialPanel panel = (Help_HumanHome_TutorialPanel)go.AddComponent(typeof(Help_HumanHome_TutorialPanel));
        panel.PopulatePanel();
        panel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        return panel;
    }

    protected override void PopulatePanel()
    {
        //* Set background.
        SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 10, 10);

        //* Set position.
        transform.position = new Vector3(5, 5, transform.position.z);

        //* Setup Text Contents.
        msgText = TextMeshBase.CreateNew();
        AddChild(msgText);
        msgText.Width = 9.0f;
        // The text is inset 0.45 from the left edge and 0.45 from the top edge, using the panel's
        // Height.
        msgText.transform.localPosition = new Vector3(0.45f, Height - 0.45f, -2f);
        msgText.Text = textManager.GetText("HumanHomeTut_Description_Default");

        okButton = TextButton.CreateNew(3, 1, "OK");
        AddChild(okButton);
        okButton.transform.localPosition = new Vector3(5, 0.5f, -2f);
        // Passing this panel as the argument identifies which panel the close event removes.
        okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });

        //* Show the Panel When Required.
        Visible = true;
    }

    public override void Destroy()
    {
        base.Destroy();
        KingdomManager.kingdom.BuildingGroup.ToggleAllOff();
    }
}
