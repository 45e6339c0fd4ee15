using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows visibleItems of its scrollables at a time. scrollIndex is the first visible item, and it
/// stays between 0 and Count - visibleItems.
/// </summary>
public class ScrollingGroup : InfoPanelBase
{
	protected List<DDGameObject> scrollables;

	public int visibleItems;

	private int scrollIndex;

	public Vector3 posOffset;

	public bool clickedDown;

	private ButtonBase scrollUpButton;

	private ButtonBase scrollDownButton;

	private ButtonBase scrollBar;

	public float slideDownMax;

	public float slideSpace;

	public float startingScroll;

	/// <summary>
	/// Setting this records where the bar is now, so a drag is measured from that point.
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

	/// <summary>
	/// Wheel up scrolls toward the start of the list, and wheel down toward the end, one item per
	/// frame.
	/// </summary>
	public override void Update()
	{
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
			// num is the cursor's height relative to the group.
			float num = vector.y - base.transform.position.y;
			int num2 = scrollables.Count - visibleItems;
			float num3 = scrollBar.transform.localPosition.y;
			// Each whole step of slideSpace / (Count - visibleItems) dragged moves the list one
			// item. With slideSpace 6 and 3 hidden items, a drag of 4.5 scrolls 2 and snaps the
			// bar to 4.0 past its start.
			if (num2 != 0)
			{
				// A drag shorter than one step just lets the bar follow the cursor, centred and
				// clamped to the track.
				if (Mathf.Abs(startingScroll - num3) > slideSpace / num2)
				{
					int num4 = (int)(Mathf.Abs(startingScroll - num3) / (slideSpace / num2));
					if (num3 > startingScroll)
					{
						Scroll(-num4);
						num3 = startingScroll + num4 * (slideSpace / num2);
						num3 = Mathf.Min(slideDownMax + slideSpace, num3);
					}
					else
					{
						Scroll(num4);
						num3 = startingScroll - num4 * (slideSpace / num2);
						num3 = Mathf.Max(slideDownMax, num3);
					}

					startingScroll = num3;
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, num3, scrollBar.transform.localPosition.z);
				}
				else
				{
					num3 = Mathf.Max(slideDownMax, num - scrollBar.Height / 2f);
					num3 = Mathf.Min(slideDownMax + slideSpace + 0.1f, num3);
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, num3, scrollBar.transform.localPosition.z);
				}
			}
			else
			{
				// When every item fits, the list is forced back to the top and the bar is pinned
				// at the top.
				Scroll(-99);
				num3 = slideDownMax + slideSpace + 0.1f;
				scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, num3, scrollBar.transform.localPosition.z);
			}

			// Releasing the mouse anywhere ends the drag, even off the bar.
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

	public static ScrollingGroup CreateNew(float _width, float _height, int _visibleItems)
	{
		GameObject gameObject = new GameObject();
		ScrollingGroup scrollingGroup = (ScrollingGroup)gameObject.AddComponent(typeof(ScrollingGroup));
		scrollingGroup.Width = _width;
		scrollingGroup.Height = _height;
		// PopulatePanel runs before visibleItems is set, because the first scrollbar it builds
		// does not depend on that value.
		scrollingGroup.PopulatePanel();
		scrollingGroup.visibleItems = _visibleItems;
		scrollingGroup.RefreshPanel();
		return scrollingGroup;
	}

	protected override void PopulatePanel()
	{
		scrollables = new List<DDGameObject>();
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber5 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57356, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber6 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57357, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber7 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57358, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber8 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57359, 0.93333334f, 0.93333334f);
		spriteFromNumber.AddChild(spriteFromNumber5);
		spriteFromNumber5.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber2.AddChild(spriteFromNumber6);
		spriteFromNumber6.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber3.AddChild(spriteFromNumber7);
		spriteFromNumber7.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber4.AddChild(spriteFromNumber8);
		spriteFromNumber8.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		scrollUpButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, spriteFromNumber, spriteFromNumber2, spriteFromNumber3, spriteFromNumber4);
		AddChild(scrollUpButton);
		scrollUpButton.transform.localPosition = new Vector3(Width - 0.8666667f, Height - 0.8666667f, -0.2f);
		scrollUpButton.PlaySounds = false;
		scrollUpButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), this, -1);
		scrollUpButton.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);
		scrollUpButton.ButtonEnabled = false;
		SpriteBase spriteFromNumber9 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber10 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber11 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber12 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber13 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57352, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber14 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57353, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber15 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57354, 0.93333334f, 0.93333334f);
		SpriteBase spriteFromNumber16 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57355, 0.93333334f, 0.93333334f);
		spriteFromNumber9.AddChild(spriteFromNumber13);
		spriteFromNumber13.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber10.AddChild(spriteFromNumber14);
		spriteFromNumber14.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber11.AddChild(spriteFromNumber15);
		spriteFromNumber15.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteFromNumber12.AddChild(spriteFromNumber16);
		spriteFromNumber16.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		scrollDownButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, spriteFromNumber9, spriteFromNumber10, spriteFromNumber11, spriteFromNumber12);
		AddChild(scrollDownButton);
		scrollDownButton.transform.localPosition = new Vector3(Width - 0.8666667f, -0.033333335f, -0.2f);
		scrollDownButton.PlaySounds = false;
		// The lowest point the bar can reach is the top edge of the down button.
		slideDownMax = scrollDownButton.transform.localPosition.y + scrollDownButton.Height;
		scrollDownButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), this, 1);
		scrollDownButton.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);
		scrollDownButton.ButtonEnabled = false;
		SpriteBase spriteBorderedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, 0.9f, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, 0.9f, spriteBorderedSprite, spriteBorderedSprite, spriteBorderedSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		// startingScroll is still 0 here, so slideSpace is the track height less the bar and the
		// up button.
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - startingScroll - scrollUpButton.Height;
		SpriteBase spriteBorderedSprite2 = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(608f, 127f, 618f, 190f), 0.33333334f, scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height - 0.5f, 0, 17, false);
		AddChild(spriteBorderedSprite2);
		spriteBorderedSprite2.transform.localPosition = new Vector3(scrollUpButton.transform.localPosition.x + scrollUpButton.Width / 2f - spriteBorderedSprite2.Width / 2f - 0.06666667f, scrollDownButton.transform.localPosition.y + scrollDownButton.Height + 0.25f, 0.1f);
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(ScrollGroupHandler));
		if (handlerByType == null)
		{
			EventManager.AddHandler(new ScrollGroupHandler());
		}

		// Scroll state is reset after building, so repopulating starts from the top.
		posOffset = default(Vector3);
		scrollIndex = 0;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}

	/// <summary>
	/// The bar is rebuilt at visibleItems / Count of the track height, capped at 1. For example, 5
	/// visible of 10 gives a bar half the track long.
	/// </summary>
	public void AddScrollObject(DDGameObject _scrollable)
	{
		scrollables.Add(_scrollable);
		AddChild(_scrollable);
		float num = Mathf.Min(visibleItems / (float)scrollables.Count, 1f);
		float num2 = num * (scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height);
		if (scrollBar != null)
		{
			scrollBar.Destroy();
		}

		SpriteBase spriteBorderedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, num2, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, num2, spriteBorderedSprite, spriteBorderedSprite, spriteBorderedSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
		Scroll(0);
	}

	/// <summary>
	/// If this empties the list, the division gives infinity and Min caps the bar at the full track
	/// height.
	/// </summary>
	public void RemoveScrollObject(DDGameObject _scrollable)
	{
		scrollables.Remove(_scrollable);
		RemoveChild(_scrollable);
		float num = Mathf.Min(visibleItems / (float)scrollables.Count, 1f);
		float num2 = num * (scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y - scrollDownButton.Height);
		if (scrollBar != null)
		{
			scrollBar.Destroy();
		}

		SpriteBase spriteBorderedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529f, 141f, 556f, 167f), 0.9f, num2, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, num2, spriteBorderedSprite, spriteBorderedSprite, spriteBorderedSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(MouseEventType.mouseRelease, typeof(ScrollbarMouseEvent), this, false);
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
		scrollIndex = Mathf.Clamp(scrollIndex, 0, Mathf.Max(scrollables.Count - visibleItems, 0));
		Scroll(0);
	}

	/// <summary>
	/// A move that would go past either end is ignored as a whole rather than clamped. Scroll(0)
	/// only refreshes the buttons, the layout and the bar.
	/// </summary>
	public void Scroll(int _amount)
	{
		int num = 0;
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

		// The down button is disabled at the last page, or when nothing is hidden.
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

		float num2 = 0f;
		foreach (DDGameObject scrollable in scrollables)
		{
			// Items are stacked from the top using each one's own height, but the scroll offset
			// uses the current item's height. This lines up only when all items are the same
			// height.
			float position = Height - scrollable.Height - num2 + scrollIndex * scrollable.Height;
			num2 += scrollable.Height;
			scrollable.transform.localPosition = new Vector3(0f, position, -0.1f) + posOffset;
			scrollable.Visible = false;
			if (num >= scrollIndex && num - scrollIndex < visibleItems)
			{
				scrollable.Visible = true;
			}
			else
			{
				// Hidden items are parked at the origin with z=5.
				scrollable.transform.localPosition = new Vector3(0f, 0f, 5f);
			}

			num++;
		}

		// The bar's step per index is the free track divided by the number of hidden items, with
		// at least 1 so this never divides by zero.
		float num3 = (scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollDownButton.transform.localPosition.y - scrollDownButton.Height) / Mathf.Max(scrollables.Count - visibleItems, 1);
		float yPos = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollIndex * num3;
		scrollBar.transform.localPosition = new Vector3(scrollUpButton.transform.localPosition.x - 0.033333335f, yPos, -0.1f);
	}

	/// <summary>
	/// The items are destroyed, not just detached. The bar keeps its old size until the next add or
	/// remove.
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
