/*
 * A semi-transparent text label: CreateNew attaches it to a new game object, builds the background
 * and text mesh, then sizes the background to the text and centres the text on it; setting Text
 * refreshes it again.
 */
using UnityEngine;

public class LabelPanel : InfoPanelBase
{
    TextMeshBase msgText;

    string message;

    float depth;

    private float setWidth = 10f;

    public LabelPanel()
    {

    }

    public string Text
    {
        set
        {
            this.message = value;
            RefreshPanel();
        }
    }

    public float Depth
    {
        set
        {
            this.depth = value;
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }


    public static LabelPanel CreateNew(string _message)
    {
        GameObject go = new GameObject();
        LabelPanel retVal = (LabelPanel)go.AddComponent(typeof(LabelPanel));
        retVal.message = _message;

        // PopulatePanel must run first, because RefreshPanel writes to msgText, which only
        // PopulatePanel creates.
        retVal.PopulatePanel();
        retVal.RefreshPanel();

        return retVal;
    }

    /// <summary>
    /// Create panel objects and UI bindings
    /// </summary>
    protected override void PopulatePanel()
    {
        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), setWidth, -6);

        msgText = TextMeshBase.CreateNew();
        msgText.Width = setWidth - 1f;
        AddChild(msgText);

        float startPos = 0.55f;

        msgText.transform.localPosition = new Vector3(startPos, 0.45f, -0.1f);
    }


    public override void Update() {
        base.Update();
    }

    /// <summary>
    /// Refresh panel from given data
    /// </summary>
    public override void RefreshPanel()
    {
        // Each refresh puts the panel back at the world origin at z 200, undoing any earlier move.
        transform.position = new Vector3(0f, 0f, 200f);

        base.RefreshPanel();

        msgText.Text = message;

        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), msgText.Width + 0.5f, msgText.Height + 0.2f);

        SpriteBase backgroundSprite = backGround as SpriteBase;

        if (backgroundSprite != null)
        {
            backgroundSprite.SetColor(new Color(1f, 1f, 1f, 0.8f));
        }
        // Centres the text horizontally on the panel; vertically y = text height + (background
        // height - text height) / 2, so with the background 0.2 taller than the text, a text 1
        // high sits at 1.1.
        msgText.transform.localPosition = new Vector3((Width / 2f) - msgText.Width / 2f, msgText.Height + (backGround.Height - msgText.Height) / 2f, -0.1f);

    }
}
