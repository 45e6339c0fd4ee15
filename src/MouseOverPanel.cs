/*
 * A floating text box that sizes its background to its message and can swap the text for any child
 * object. It also places itself every frame. CreateNew builds the background and text child, then
 * lays them out; setting Text runs that layout again. Each Update takes either the mouse position
 * or the locked coordinates. It then pulls the panel back inside a 26.67 by 20 world-unit area and
 * floors it to a 1/30-unit grid.
 */
using UnityEngine;

public class MouseOverPanel : InfoPanelBase
{
	
	//========================
	// LOCAL VARIABLES
	//========================

    string message;
    float depth;

    /// <summary>
    /// Width of the first background; the text gets one unit less.
    /// </summary>
    float setWidth = 10;

    TextMeshBase msgText;
    DDGameObject hoverPanel;

    /// <summary>
    /// Set by the tooltip handler and read in Update to hold the panel's current coordinate on that
    /// axis.
    /// </summary>
    bool lockVert, lockHor;

    //========================
	// CONSTRUCTOR
	//========================
	public MouseOverPanel()
    {

	}

    public string Text
    {
        set
        {
			message = value;
            // A custom hover object from HoverPanel is destroyed and the text shown again before
            // the layout is rebuilt.
            if (hoverPanel != null)
            {
                hoverPanel.Destroy();
                msgText.Visible = true;
            }
			RefreshPanel();
        }
    }

    public DDGameObject HoverPanel
    {
        set {
            // Hides the text, drops the background and takes the given object's size. It then
            // parents the object at the panel's local origin. msgText must already exist, so the
            // panel must come from CreateNew.
            if (hoverPanel != null)
            {
                hoverPanel.Destroy();
            }
            msgText.Visible = false;
            ClearBackground();
            Width = value.Width;
            Height = value.Height;
            hoverPanel = value;
            AddChild(hoverPanel);
            hoverPanel.transform.localPosition = new Vector3(0, 0, 0);
             }
    }

    public float Depth
    {
        set {
            depth = value;
        }
    }

    public bool LockVertical
    {
        get { return lockVert; }
        set { lockVert = value; }
    }

    public bool LockHorizontal
    {
        get { return lockHor; }
        set { lockHor = value; }
    }

    
	protected override void SetupDDGameObject(){
        base.SetupDDGameObject();
        // Set after the base setup so the base's value does not replace it.
        RemoveOn = RemoveOnEnum.Never;
	}

	
/// <summary>
/// PopulatePanel creates msgText, which Text, HoverPanel and RefreshPanel all use, so panels are
/// built through this method.
/// </summary>
public static MouseOverPanel CreateNew(string _message)
{
	GameObject go = new GameObject();
	MouseOverPanel panel = (MouseOverPanel)go.AddComponent(typeof(MouseOverPanel));
	panel.message = _message;
	panel.PopulatePanel();
	panel.RefreshPanel();
	return panel;
}



	protected override void PopulatePanel()
{
		// Placeholder background; RefreshPanel replaces it with one sized to the text.
		SetBackground(3, "textures/UI/panels/basePanel", new Vector4 (0, 0, 32, 32), setWidth, -6);
        msgText = TextMeshBase.CreateNew();
		msgText.Width = setWidth - 1;
		AddChild(msgText);

        float posMod = 0.55f;
       
        
        msgText.transform.localPosition = new Vector3(posMod, 0.45f, -0.1f);
}

	public override void Update(){
		base.Update();
        float x, y;
		// Grid step of 1/30 unit. Example: x 3.71 gives floor(111.3) = 111, and 111/30 = 3.7.
		float pixelGrid = 1f / 30;

		x = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).x;
		y = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).y;
        Vector3 mouse = new Vector3(Camera.mainCamera.GetScreenWidth(), Camera.mainCamera.GetScreenHeight(), 0);
		float screenRight = 26.666666f;
		float screenBottom = 20;

        if (lockVert)
        {
            y = transform.position.y;
        }
        if (lockHor)
        {
            x = transform.position.x;
        }
		// Only the right and bottom limits are enforced. Example: x 25 and Width 3 give 28 >
		// 26.67, so x becomes 23.67.
		if (x + Width > screenRight)
		{
			x -= ((x + Width) - screenRight);
		}
		if (y + Height > screenBottom)
		{
			y -= ((y + Height) - screenBottom);
		}
		

		x = Mathf.Floor(x/pixelGrid);
		x *= pixelGrid;
		y = Mathf.Floor(y/pixelGrid);
		y *= pixelGrid;

        // The z is forced to -15 every frame, whatever z the handler set.
        transform.position = new Vector3(x, y, -15);
	}


	public override void RefreshPanel(){
        // Parks the panel at z 200 while the base refresh and new background are built.
        transform.position = new Vector3(0, 0, 200);
		base.RefreshPanel();
		msgText.Text = message;

		// The background is 0.6 wider and 0.2 taller than the text and tinted to 80% opacity when
		// it is a sprite.
		SetBackground(3, "textures/UI/panels/basePanel", new Vector4 (0, 0, 32, 32), msgText.Width + 0.6f, msgText.Height + 0.2f);
		SpriteBase sprite = backGround as SpriteBase;
		if (sprite != null)
		{
            sprite.SetColor(new Color(1, 1, 1, 0.8f));
		}
		// The x of 0.3 is half the side padding. Example: text height 1 and background 1.2 give y
		// = 1 + 0.1 = 1.1.
		msgText.transform.localPosition = new Vector3(0.3f, msgText.Height + (backGround.Height - msgText.Height)/2, -0.1f);

	}

    /// <summary>
    /// Rounds, rather than floors, the text's world position to the 1/30 grid and puts it at the
    /// panel's z.
    /// </summary>
    public void NormaliseTextPosition()
    {
        float pixelGrid = 1f / 30;

        float textx = Mathf.Round(msgText.transform.position.x / pixelGrid);
        textx *= pixelGrid;
        float texty = Mathf.Round(msgText.transform.position.y / pixelGrid);
        texty *= pixelGrid;
        msgText.transform.position = new Vector3(textx, texty, transform.position.z);
    }
}
