/*
 * A panel that shows only a background sprite and is never removed automatically. CreateNew adds
 * the component to a fresh GameObject and sets the background from the base panel texture,
 * stretched to the requested size. It then populates and refreshes the panel before returning it.
 */
using UnityEngine;

public class BackgroundPanel : InfoPanelBase
{
	//INFO
	public TextMeshBase msgText;
    public ButtonBase okButton;

	public string message;

    //public required
    public BackgroundPanel()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    public static BackgroundPanel CreateNew(float _width, float _height)
    {
		GameObject go = new GameObject();
		BackgroundPanel infoPanel = (BackgroundPanel)go.AddComponent(typeof(BackgroundPanel));

        infoPanel.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), _width, _height);

        infoPanel.PopulatePanel();
		infoPanel.RefreshPanel();

		return infoPanel;
    }
}
