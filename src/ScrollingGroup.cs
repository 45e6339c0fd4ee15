/*
 * A vertical list panel that shows visibleItems of its objects at a time, starting from
 * scrollIndex. The up and down buttons, the mouse wheel and the bar drag in Update all move the
 * list through Scroll. Scroll also re-enables the buttons, lays out and hides the items, and
 * places the bar. CreateNew must set the size before PopulatePanel, because the buttons, the track
 * and the bar limits are positioned from Width and Height. AddScrollObject and RemoveScrollObject
 * rebuild the bar so its height matches the visible fraction of the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollingGroup : InfoPanelBase
{
	/// <summary>
	/// The list order is the display order, from top to bottom.
	/// </summary>
	protected List<DDGameObject> scrollables;

	public int visibleItems;

	/// <summary>
	/// Index of the first visible item. Scroll keeps it between 0 and Count - visibleItems.
	/// </summary>
	private int scrollIndex;

	public Vector3 posOffset;

	public bool clickedDown;

	private ButtonBase scrollUpButton;

	private ButtonBase scrollDownButton;

	private ButtonBase scrollBar;

	/// <summary>
	/// Lowest y the bar may reach, which is the top edge of the down button.
	/// </summary>
	public float slideDownMax;

	/// <summary>
	/// Distance the bar can travel above slideDownMax.
	/// </summary>
	public float slideSpace;

	/// <summary>
	/// Bar y at the start of the drag or at the last whole drag step. The drag distance is measured
	/// from here.
	/// </summary>
	public float startingScroll;

	/// <summary>
	/// Setting this also records the bar's current y, so a new drag is measured from where the bar
	/// sits now.
	/// </summary>
	public bool ClickedDown
	{
		get
		{
			return clickedDown;
		}
		set
		{
			clickedDown = value;
			startingScroll = scrollBar.transform.localPosition.y;
		}
	}

	public int Count
	{
		get
		{
			return scrollables.Count;
		}
	}

	public override void Update()
	{
		// Wheel up moves toward the start of the list (-1), and wheel down moves toward the end
		// (+1).
		float axis = Input.GetAxis("Mouse ScrollWheel");
		if (axis != 0f)
		{
			if (axis > 0f)
			{
				Scroll(-1);
			}
			else if (axis < 0f)
			{
				Scroll(1);
			}
		}

		if (clickedDown)
		{
			Vector3 vector = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
			float num = vector.y - base.transform.position.y;
			int hiddenCount = scrollables.Count - visibleItems;
			float barY = scrollBar.transform.localPosition.y;
			// One drag step is slideSpace / hiddenCount. For example, slideSpace 6 with 3 hidden
			// items gives a step of 2. If the bar moves from 4 to 8.5, the distance 4.5 makes 2
			// whole steps, so Scroll(-2) runs and the bar snaps to 8, capped at the top limit.
			// Moving the bar upward scrolls toward the start of the list.
			if (hiddenCount != 0)
			{
				if (Mathf.Abs(startingScroll - barY) > slideSpace / hiddenCount)
				{
					int steps = (int)(Mathf.Abs(startingScroll - barY) / (slideSpace / hiddenCount));
					if (barY > startingScroll)
					{
						Scroll(-steps);
						barY = startingScroll + steps * (slideSpace / hiddenCount);
						barY = Mathf.Min(slideDownMax + slideSpace, barY);
					}
					else
					{
						Scroll(steps);
						barY = startingScroll - steps * (slideSpace / hiddenCount);
						barY = Mathf.Max(slideDownMax, barY);
					}

					startingScroll = barY;
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
				}
				else
				{
					// Below one step, the bar's centre follows the mouse, clamped between
					// slideDownMax and slideDownMax + slideSpace + 0.1.
					barY = Mathf.Max(slideDownMax, num - scrollBar.Height / 2f);
					barY = Mathf.Min(slideDownMax + slideSpace + 0.1f, barY);
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
				}
			}
			else
			{
				// All items fit exactly, so Scroll's guard leaves scrollIndex unchanged. The call
				// only refreshes the layout and buttons, and the bar is pinned at the top.
				Scroll(-99);
				barY = slideDownMax + slideSpace + 0.1f;
				scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
			}

			// Releasing the left mouse button ends the drag.
			if (Input.GetMouseButtonUp(0))
			{
				clickedDown = false;
			}
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Width and Height are set before PopulatePanel because every button and track position is
	/// derived from them. visibleItems is set afterwards.
	/// </summary>
	public static ScrollingGroup CreateNew(float _width, float _height, int _visibleItems)
	{
		GameObject gameObject = new GameObject();
		ScrollingGroup scrollingGroup = (ScrollingGroup)gameObject.AddComponent(typeof(ScrollingGroup));
		scrollingGroup.Width = _width;
		scrollingGroup.Height = _height;
		scrollingGroup.PopulatePanel();
		scrollingGroup.visibleItems = _visibleItems;
		scrollingGroup.RefreshPanel();
		return scrollingGroup;
	}

	/// <summary>
	/// Each arrow button stacks an arrow sprite 0.01 in front of each of its four background
	/// states. Both buttons start disabled until Scroll sets them. The bar created here is a
	/// placeholder 0.9 units tall; the first AddScrollObject replaces it with one sized to the
	/// list.
	/// </summary>
	protected override void PopulatePanel()
	{
		scrollables = new List<DDGameObject>();
		SpriteBase upNormal = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase upMouseOver = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase upClicked = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase upDisabled = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase upNormalArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57356, 0.93333334f, 0.93333334f);
		SpriteBase upMouseOverArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57357, 0.93333334f, 0.93333334f);
		SpriteBase upClickedArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57358, 0.93333334f, 0.93333334f);
		SpriteBase upDisabledArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57359, 0.93333334f, 0.93333334f);
		upNormal.AddChild(upNormalArrow);
		upNormalArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		upMouseOver.AddChild(upMouseOverArrow);
		upMouseOverArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		upClicked.AddChild(upClickedArrow);
		upClickedArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		upDisabled.AddChild(upDisabledArrow);
		upDisabledArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		scrollUpButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, upNormal, upMouseOver, upClicked, upDisabled);
		AddChild(scrollUpButton);
		scrollUpButton.transform.localPosition = new Vector3(Width - 0.8666667f, Height - 0.8666667f, -0.2f);
		scrollUpButton.PlaySounds = false;
		scrollUpButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), this, -1);
		scrollUpButton.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);
		scrollUpButton.ButtonEnabled = false;
		SpriteBase downNormal = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase downMouseOver = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase downClicked = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase downDisabled = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase downNormalArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57352, 0.93333334f, 0.93333334f);
		SpriteBase downMouseOverArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57353, 0.93333334f, 0.93333334f);
		SpriteBase downClickedArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57354, 0.93333334f, 0.93333334f);
		SpriteBase downDisabledArrow = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57355, 0.93333334f, 0.93333334f);
		downNormal.AddChild(downNormalArrow);
		downNormalArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		downMouseOver.AddChild(downMouseOverArrow);
		downMouseOverArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		downClicked.AddChild(downClickedArrow);
		downClickedArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		downDisabled.AddChild(downDisabledArrow);
		downDisabledArrow.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		scrollDownButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, downNormal, downMouseOver, downClicked, downDisabled);
		AddChild(scrollDownButton);
		scrollDownButton.transform.localPosition = new Vector3(Width - 0.8666667f, -0.033333335f, -0.2f);
		scrollDownButton.PlaySounds = false;
		// The bar's lower limit is the top edge of the down button.
		slideDownMax = scrollDownButton.transform.localPosition.y + scrollDownButton.Height;
		scrollDownButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), this, 1);
		scrollDownButton.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);
		scrollDownButton.ButtonEnabled = false;
		SpriteBase barSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, 0.9f, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, 0.9f, barSprite, barSprite, barSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - startingScroll - scrollUpButton.Height;
		SpriteBase trackSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(608f, 127f, 618f, 190f), 0.33333334f, scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height - 0.5f, 0, 17, false);
		AddChild(trackSprite);
		trackSprite.transform.localPosition = new Vector3(scrollUpButton.transform.localPosition.x + scrollUpButton.Width / 2f - trackSprite.Width / 2f - 0.06666667f, scrollDownButton.transform.localPosition.y + scrollDownButton.Height + 0.25f, 0.1f);
		// The handler is added only if none exists, so every group shares one ScrollGroupHandler.
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(ScrollGroupHandler));
		if (handlerByType == null)
		{
			EventManager.AddHandler(new ScrollGroupHandler());
		}

		posOffset = default(Vector3);
		scrollIndex = 0;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}

	/// <summary>
	/// The bar height is min(visibleItems / Count, 1) times the track length between the buttons.
	/// For example, 4 visible items out of 10 on an 8-unit track give 3.2. The size is fixed when
	/// the bar is built, so the old bar is destroyed and a new one is wired up again before
	/// Scroll(0) lays out the list.
	/// </summary>
	public void AddScrollObject(DDGameObject _scrollable)
	{
		scrollables.Add(_scrollable);
		AddChild(_scrollable);
		float barFraction = Mathf.Min(visibleItems / (float)scrollables.Count, 1f);
		float barHeight = barFraction * (scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height);
		if (scrollBar != null)
		{
			scrollBar.Destroy();
		}

		SpriteBase barSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, barHeight, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, barHeight, barSprite, barSprite, barSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
		Scroll(0);
	}

	public void RemoveScrollObject(DDGameObject _scrollable)
	{
		scrollables.Remove(_scrollable);
		RemoveChild(_scrollable);
		// If the list becomes empty, visibleItems / 0f is infinite for visibleItems above 0, so
		// the fraction clamps to 1 and the bar fills the track.
		float barFraction = Mathf.Min(visibleItems / (float)scrollables.Count, 1f);
		float barHeight = barFraction * (scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height);
		if (scrollBar != null)
		{
			scrollBar.Destroy();
		}

		SpriteBase barSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, barHeight, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, barHeight, barSprite, barSprite, barSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
		// Pulls scrollIndex back into the new range. With 4 visible items, going from 10 items to
		// 9 moves index 6 to 5, so no empty slot is left at the bottom.
		scrollIndex = Mathf.Clamp(scrollIndex, 0, Mathf.Max(scrollables.Count - visibleItems, 0));
		Scroll(0);
	}

	public void Scroll(int _amount)
	{
		int itemIndex = 0;
		// A move that would leave the range 0 to Count - visibleItems is rejected whole, not
		// clamped. For example, index 5 with a maximum of 6 ignores +3 and stays at 5. Nothing
		// moves when every item already fits.
		if (visibleItems < scrollables.Count && scrollIndex + _amount >= 0 && scrollIndex + _amount <= scrollables.Count - visibleItems)
		{
			scrollIndex += _amount;
		}

		if (scrollIndex > 0)
		{
			scrollUpButton.ButtonEnabled = true;
			scrollUpButton.MouseOut();
		}
		else
		{
			scrollUpButton.ButtonEnabled = false;
			scrollUpButton.MouseOut();
		}

		// Down is disabled at the last page or when all items fit.
		if (scrollIndex + visibleItems == scrollables.Count || scrollables.Count <= visibleItems)
		{
			scrollDownButton.ButtonEnabled = false;
			scrollDownButton.MouseOut();
		}
		else
		{
			scrollDownButton.ButtonEnabled = true;
			scrollDownButton.MouseOut();
		}

		float stackedHeight = 0f;
		foreach (DDGameObject scrollable in scrollables)
		{
			// Items are stacked downward from the top by their cumulative heights, then shifted up
			// by scrollIndex times the item's height, so this offset assumes equal heights. For
			// example, with Height 10, items of height 2 and scrollIndex 1, item 1 lands at 10 - 2
			// - 2 + 2 = 8, the top slot.
			float position = Height - scrollable.Height - stackedHeight + scrollIndex * scrollable.Height;
			stackedHeight += scrollable.Height;
			scrollable.transform.localPosition = new Vector3(0f, position, -0.1f) + posOffset;
			scrollable.Visible = false;
			if (itemIndex >= scrollIndex && itemIndex - scrollIndex < visibleItems)
			{
				scrollable.Visible = true;
			}
			else
			{
				// Items outside the window are hidden and also moved to the local origin at z 5.
				scrollable.transform.localPosition = new Vector3(0f, 0f, 5f);
			}

			itemIndex++;
		}

		// Steps the bar over the track length minus the bar's own height. At index 0 the bar sits
		// right under the up button; at the last index its bottom rests on top of the down button.
		float stepSize = (scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollDownButton.transform.localPosition.y - scrollDownButton.Height) / Mathf.Max(scrollables.Count - visibleItems, 1);
		float yPos = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollIndex * stepSize;
		scrollBar.transform.localPosition = new Vector3(scrollUpButton.transform.localPosition.x - 0.033333335f, yPos, -0.1f);
	}

	/// <summary>
	/// Destroys every item and resets the index. The buttons and the bar stay as they are until the
	/// next AddScrollObject or Scroll.
	/// </summary>
	public void ClearScrollObjects()
	{
		foreach (DDGameObject scrollable in scrollables)
		{
			scrollable.Destroy();
		}

		scrollables.Clear();
		scrollIndex = 0;
	}
}
