/*
 * A popup panel that shows a background image and a centred loading caption. CreateNew attaches
 * the panel to a fresh GameObject and builds its contents. It then refreshes the panel, which
 * makes it visible, and registers it as a popup.
 */
using UnityEngine;

public class LoadingPanel : InfoPanelBase
{
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // This is set after the base setup, so it overrides whatever RemoveOn value the base
        // assigned.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static LoadingPanel CreateNew()
    {
        GameObject gameObject = new GameObject();
        LoadingPanel loadingPanel = (LoadingPanel)gameObject.AddComponent(typeof(LoadingPanel));
        loadingPanel.PopulatePanel();
        loadingPanel.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(loadingPanel));

        return loadingPanel;
    }

    protected override void PopulatePanel()
    {
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/LoadingScreen", 800, 600, 160f / 6f, 20F);
        SetBackground(sprite);

        transform.position = new Vector3(0F, 0F, -4.2F);

        TextMeshBase textMesh = TextMeshBase.CreateNew("fonts/Arial 32");
        textMesh.Text = "Loading ...";
        AddChild(textMesh);
        // This centres the caption horizontally: a panel width of 30 and a text width of 10 give
        // an x of 10. The text sits 4 units up at local z -1.
        textMesh.transform.localPosition = new Vector3(Width / 2F - textMesh.Width / 2F, 4F, -1f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
    }
}
