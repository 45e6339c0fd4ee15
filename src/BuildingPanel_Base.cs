/*
 * Shared base for building info panels: slides the panel vertically to a target y and slides an
 * optional item side panel out to the left. Setting TargetY records the start position and
 * restarts a 0.85 second cubic ease-out that Update advances each frame. stoppedMoving tells
 * subclasses when the slide has ended, and normalisedText lets them react to that once. Hovering
 * over or clicking the background asks the parent to open this panel.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml.Schema;
public class BuildingPanel_Base : InfoPanelBase
{
	protected BuildingBasePanel_new parent;

	protected float targetY;

	protected float startY;

	protected float startX_sub;

	protected float currentTime;

	protected float targetTime;

	protected DDGameObject subPanel;

	protected float currentTime_sub;

	protected float targetTime_sub;

	protected InventoryItem sideItem;

	protected float baseWidth = 7.3333335f;

	protected bool stoppedMoving;

	protected bool normalisedText;

	public virtual float TargetY
	{
		get
		{
			return targetY;
		}
		set
		{
			targetY = value;
			startY = base.transform.localPosition.y;
			targetTime = 0.85f;
			currentTime = 0f;
			stoppedMoving = false;
			normalisedText = false;
		}
	}

	/// <summary>
	/// Ease-out curve: with p = t/T - 1, y = start + (target - start) * (p³ + 1). At half time p =
	/// -0.5 gives 0.875, so 87.5% of the distance is covered. Once t reaches T, or y is within 0.05
	/// of the target, y snaps to the target and the slide counts as stopped.
	/// </summary>
	public override void Update()
	{
		if (Mathf.Abs(base.transform.position.y - targetY) > 0.05f)
		{
			currentTime += Time.deltaTime;
			float newY = base.transform.position.y;
			if (currentTime < targetTime && currentTime > 0f)
			{
				float progress = currentTime / targetTime;
				progress -= 1f;
				float distanceY = targetY - startY;
				newY = distanceY * (progress * progress * progress + 1f) + startY;
			}
			if (currentTime >= targetTime)
			{
				newY = targetY;
				stoppedMoving = true;
			}
			base.transform.position = new Vector3(base.transform.position.x, newY, base.transform.position.z);
		}
		else
		{
			base.transform.position = new Vector3(base.transform.position.x, targetY, base.transform.position.z);
			stoppedMoving = true;
		}
		if (!(subPanel != null))
		{
			return;
		}
		// The side panel slides from startX_sub to minus its own width on the same cubic curve
		// over targetTime_sub.
		if (subPanel.transform.localPosition.x > 0f - subPanel.Width)
		{
			currentTime_sub += Time.deltaTime;
			float newSubX = subPanel.transform.localPosition.x;
			if (currentTime_sub < targetTime_sub && currentTime_sub > 0f)
			{
				float subProgress = currentTime_sub / targetTime_sub;
				subProgress -= 1f;
				float distanceX = 0f - subPanel.Width - startX_sub;
				newSubX = distanceX * (subProgress * subProgress * subProgress + 1f) + startX_sub;
			}
			if (currentTime_sub >= targetTime_sub)
			{
				newSubX = 0f - subPanel.Width;
			}
			subPanel.transform.localPosition = new Vector3(newSubX, subPanel.transform.localPosition.y, subPanel.transform.localPosition.z);
		}
		// Moves the side panel down so its top stays at or below world y 20.
		if (subPanel.transform.position.y + subPanel.Height > 20f)
		{
			subPanel.transform.position = new Vector3(subPanel.transform.position.x, 20f - subPanel.Height, subPanel.transform.position.z);
		}
	}

	/// <summary>
	/// Destroys any existing side panel and resets its slide timer; callers assign the new subPanel
	/// afterwards, as ShowItemSidePanel does.
	/// </summary>
	public virtual void CreateSidePanel()
	{
		if (subPanel != null)
		{
			subPanel.Destroy();
		}
		currentTime_sub = 0f;
		targetTime_sub = 0.8f;
		startX_sub = 0f;
	}

	public virtual void DestroySidePanel()
	{
		if (subPanel != null)
		{
			subPanel.Destroy();
		}
	}

	/// <summary>
	/// Rebuilds the side panel only when none exists or the item differs from the last one
	/// shown; the same item keeps the old panel.
	/// </summary>
	public virtual void ShowItemSidePanel(InventoryItem item)
	{
		bool flag = false;
		if (sideItem != null && sideItem != item)
		{
			flag = true;
		}
		if (subPanel == null || flag)
		{
			sideItem = item;
			CreateSidePanel();
			subPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333334f, 9.6f);
			subPanel.gameObject.AddComponent(typeof(BoxCollider));
			AddChild(subPanel);
			subPanel.transform.localPosition = new Vector3(0f, 0f, 1.5f);
			ItemInfoPanel itemInfoPanel = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
			subPanel.AddChild(itemInfoPanel);
			itemInfoPanel.RefreshPanel();
			itemInfoPanel.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -0.1f);
			EventManager.AddEvent(new AudioPaperShuffleEvent(0f, 0.15f));
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
		Width = 7.3333335f;
	}

	/// <summary>
	/// Needs backGround already set, so subclasses call SetBackground before this; the attached
	/// BuildingPanel_Attach points back at this panel.
	/// </summary>
	protected override void PopulatePanel()
	{
		BuildingPanel_Attach buildingPanel_Attach = (BuildingPanel_Attach)backGround.gameObject.AddComponent(typeof(BuildingPanel_Attach));
		backGround.gameObject.AddComponent(typeof(BoxCollider));
		buildingPanel_Attach.Panel = this;
	}

	/// <summary>
	/// Hover and click both ask the parent to open this panel, so parent must already be set, which
	/// the CreateNew methods do.
	/// </summary>
	public virtual void OnMouseOver()
	{
		parent.OpenPanel(this);
	}

	public virtual void OnMouseClick()
	{
		parent.OpenPanel(this);
	}
}
