/*
 * A single shared volume status panel. CreateNew builds it once on a new game object, populates
 * and refreshes it, and keeps it in a static field, so later calls return the same instance.
 * RefreshPanel chooses between two background rectangles on the same sheet depending on whether
 * the master volume is above zero. Because of RemoveOnEnum.Never the panel is never removed.
 */
using UnityEngine;

public class VolumeStatusPanel : InfoPanelBase
{
    #region Singleton

    /// <summary>
    /// Stays set once created, so Exists and CreateNew both see the same panel.
    /// </summary>
    static VolumeStatusPanel myPanel = null;
    public static bool Exists
    {
        get { return myPanel != null; }
    }

    #endregion

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Set after the base setup so it replaces whatever removal rule the base chose.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static VolumeStatusPanel CreateNew()
    {
        if (myPanel == null)
        {
            GameObject go = new GameObject();
            VolumeStatusPanel sp = (VolumeStatusPanel)go.AddComponent(typeof(VolumeStatusPanel));
            // Populate runs first to set the position and the initial background, then Refresh
            // replaces the background based on the volume.
            sp.PopulatePanel();
            sp.RefreshPanel();
            sp.Visible = true;
            myPanel = sp;
        }

        return myPanel;
    }

    protected override void PopulatePanel()
    {
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(267f, 989f, 293f, 1009f), 0.8666667f, 0.6666667f);
        SetBackground(sprite);
        transform.position = new Vector3(20.55f, 19.2f, -3.3f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // Volume above zero selects the first rectangle. Zero or below selects the one 27 pixels
        // to the right.
        if (InfoCarrier.GetInfoCarrier().VolumeMaster > 0)
        {
            SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(267f, 989f, 293f, 1009f), 0.8666667f, 0.6666667f);
            SetBackground(tempSprite);
        }
        else
        {
            SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(294f, 989f, 320f, 1009f), 0.8666667f, 0.6666667f);
            SetBackground(tempSprite);
        }
    }
}
