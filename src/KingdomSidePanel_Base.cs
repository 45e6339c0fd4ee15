/*
 * Provides the shared behaviour of the kingdom side panels: each panel eases vertically toward a
 * target height, can slide out a sub panel showing an inventory item, and forwards mouse hover and
 * clicks to its parent KingdomSideInfoPanel. Assigning TargetY records the start height and
 * restarts a 0.8 second timer that Update advances every frame. ShowItemSidePanel builds the sub
 * panel, and Update then slides it left and keeps its top below a fixed limit. The subclasses that
 * use SetBackground fill in their content in PopulatePanel and then call this PopulatePanel, which
 * gives the background its collider and attach component.
 */
#region USINGS
using UnityEngine;
#endregion

public class KingdomSidePanel_Base : InfoPanelBase
{
	#region VARIABLES

	/// <summary>
	/// Width the subclasses use when sizing their footer sprites; it has the same value as the
	/// Width set in SetupDDGameObject.
	/// </summary>
	protected float baseWidth = 7.3333335f;
	/// <summary>
	/// Set by the subclasses' CreateNew factories; both mouse handlers call it, so it must be
	/// assigned before any hover or click reaches the panel.
	/// </summary>
	protected KingdomSideInfoPanel parent;
	
	// Movement variables
	protected float targetY;
	protected float startY;
	
	protected float startX_sub;
	protected float currentTime;
	protected float targetTime;
	
	// Sub Panel
	protected DDGameObject subPanel;
	protected float currentTime_sub;
	protected float targetTime_sub;
	
	protected InventoryItem sideItem;
	protected bool stoppedMoving = false;
	protected bool normalisedText = false;

    #endregion

    #region PROPERTIES

    public virtual float TargetY
	{
		get
		{
			return targetY;
		}
		set
		{
			targetY = value;
			// The start is captured at assignment, so each new target eases from wherever the
			// panel is now rather than from the previous start.
			startY = transform.localPosition.y;
			targetTime = 0.8f;
			currentTime = 0.0f;
			stoppedMoving = false;
			normalisedText = false;
        }
	}

    #endregion

    #region UPDATE

    public override void Update()
	{
		// Within 0.05 of the target the panel snaps; otherwise it follows a cubic ease-out. With
		// targetTime 0.8 and currentTime 0.4: norm 0.5, minus 1 gives -0.5, cubed -0.125, plus 1
		// gives 0.875, so the panel is 87.5% of the way from startY to targetY.
		if(Mathf.Abs(transform.position.y - targetY) > 0.05f)
		{
			currentTime += Time.deltaTime;
			float finalY = transform.position.y;
			if(currentTime < targetTime && currentTime > 0.0f)
			{
				float RealTimeNorm = currentTime / targetTime;
				RealTimeNorm -= 1.0f;
				finalY = (targetY - startY) * ((RealTimeNorm * RealTimeNorm * RealTimeNorm) + 1.0f) + startY;
			}
			// Once the duration has passed the position lands exactly on the target and
			// stoppedMoving is set, even if the eased value fell short.
			if(currentTime >= targetTime)
			{
				finalY = targetY;
				stoppedMoving = true;
			}
			
			transform.position = new Vector3(transform.position.x, finalY, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x, targetY, transform.position.z);
			stoppedMoving = true;
		}
		
		if(subPanel != null)
		{
			// The sub panel slides from startX_sub (0) to -Width, that is, out to the left of this
			// panel, with the same cubic ease over targetTime_sub.
			if(subPanel.transform.localPosition.x > (-subPanel.Width))
			{
				currentTime_sub += Time.deltaTime;
				float finalX = subPanel.transform.localPosition.x;
				if(currentTime_sub < targetTime_sub && currentTime_sub > 0.0f)
				{
					float RealTimeNorm = currentTime_sub / targetTime_sub;
					RealTimeNorm -= 1.0f;
					finalX = ((-subPanel.Width) - startX_sub) * ((RealTimeNorm * RealTimeNorm * RealTimeNorm) + 1.0f) + startX_sub;
				}
				if(currentTime_sub >= targetTime_sub)
				{
					finalX = -subPanel.Width;
				}
				
				subPanel.transform.localPosition = new Vector3(finalX, subPanel.transform.localPosition.y,subPanel.transform.localPosition.z);
			}
			
			// Keeps the sub panel's top edge at or below world y 20; with Height 9.6, any y above
			// 10.4 is pulled back to 10.4.
			if((subPanel.transform.position.y + subPanel.Height) > 20)
			{
				subPanel.transform.position = new Vector3(subPanel.transform.position.x, 20 - subPanel.Height,subPanel.transform.position.z);
			}
		}
	}

    #endregion

    #region SIDE_PANEL
    public virtual void CreateSidePanel()
    {
        // Only removes the old sub panel and resets the slide timers; the caller must create and
        // assign the new subPanel afterwards, as ShowItemSidePanel does.
        if (subPanel != null)
            subPanel.Destroy();

        currentTime_sub = 0.0f;
        targetTime_sub = 0.8f;
        startX_sub = 0.0f;
    }

    /// <summary>
    /// Destroys the Side Panel
    /// </summary>
    public virtual void DestroySidePanel()
    {
        if (subPanel != null)
            subPanel.Destroy();
    }

    /// <summary>
    /// Opens a Panel with information about the selected Inventory Item
    /// </summary>
    /// <param name="item">the Item</param>
    public virtual void ShowItemSidePanel(InventoryItem item)
    {
        bool updateSubPanel = false;

        // A new panel is built only when none exists or a different item is selected; the same item
        // keeps the old contents.
        if (sideItem != null)
        {
            if (sideItem != item)
            {
                updateSubPanel = true;
            }
        }

        // On the first call sideItem is null, so the panel is built only because subPanel is still
        // null.
        if (subPanel == null || updateSubPanel)
        {
            sideItem = item;

            CreateSidePanel();

            subPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333334f, 9.6f);
            // Gives the sub panel a collider for mouse hits.
            subPanel.gameObject.AddComponent(typeof(BoxCollider));
            AddChild(subPanel);
            // Starts at x 0 to match startX_sub, so Update's slide begins from this spot.
            subPanel.transform.localPosition = new Vector3(0, 0, 1.5f);

            ItemInfoPanel itemInfoPanel = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
            subPanel.AddChild(itemInfoPanel);
            itemInfoPanel.RefreshPanel();
            itemInfoPanel.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -0.1f);
        }
    }

    #endregion

    #region DDGAMEOBJECT

    protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
		
		Width = 7.3333335f;
	}

    protected override void PopulatePanel()
    {
        // The subclasses that call SetBackground call this afterwards, so the attach component and
        // collider go onto their footer sprite and link it back to this panel.
        KingdomSidePanel_Attach A = (KingdomSidePanel_Attach)backGround.gameObject.AddComponent(typeof(KingdomSidePanel_Attach));
        backGround.gameObject.AddComponent(typeof(BoxCollider));
        A.Panel = this;
    }

    #endregion

    #region MOUSE_EVENTS

    /// <summary>
    /// Hover and click both ask the parent to open this panel.
    /// </summary>
    public virtual void OnMouseOver()
    {
        parent.OpenPanel(this);
    }

    public virtual void OnMouseClick()
    {
        parent.OpenPanel(this);
    }

    #endregion
}
