/*
 * Horizontal slider that picks one key from an ordered list of labelled settings. The readout
 * shows the chosen key, and the notch snaps between evenly spaced positions between two brace
 * buttons. Choosing a key builds that key's stored event through InstanceBuilder and queues it.
 * Keys are chosen by clicking a brace (SlideChangeEvent then MoveSlider) or by dragging the notch
 * (SlideScrollEvent sets ClickedDown, and Update tracks the mouse). CreateNew must be used to make
 * one, because it sets the fields before PopulatePanel lays out the parts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SlideSelector : DDGameObject
{
	protected ButtonBase notch;

	protected ButtonBase braceLeft;

	protected ButtonBase braceRight;

	protected SpriteBase bgLine;

	/// <summary>
	/// Tick marks for the inner keys only. The first and last positions have no tick.
	/// </summary>
	protected List<SpriteBase> notchList;

	protected TextMeshBase readout;

	protected string currentKey;

	/// <summary>
	/// Maps each label to an event type and its constructor arguments. The enumeration order of
	/// Keys is used as the slider order, index 0 being the leftmost position.
	/// </summary>
	protected Dictionary<string, KeyValuePair<Type, object[]>> settingsList;

	protected float maxWidth;

	/// <summary>
	/// slideSpace is slideRightMax minus slideLeftMax. Key i sits at slideLeftMax + i * slideSpace
	/// / (Count - 1).
	/// </summary>
	protected float slideSpace;

	protected float slideLeftMax;

	protected float slideRightMax;

	/// <summary>
	/// This offset is added to the notch x whenever the notch is placed on a key.
	/// </summary>
	protected float shadowOffset;

	protected bool showReadout;

	protected bool clickedDown;

	public SlideSelector()
	{
	}

	public bool ClickedDown
	{
		get
		{
			return clickedDown;
		}
		set
		{
			clickedDown = value;
		}
	}

	public Color DefaultTextColor
	{
		get
		{
			return readout.DefaultColor;
		}
		set
		{
			readout.DefaultColor = value;
		}
	}

	/// <summary>
	/// The constructor is empty. PopulatePanel relies on settingsList, currentKey, maxWidth and
	/// showReadout, so it must run after they are set.
	/// </summary>
	public static SlideSelector CreateNew(Dictionary<string, KeyValuePair<Type, object[]>> _settingsList, string _currentKey, float _width, bool _showReadout)
	{
		GameObject gameObject = new GameObject();
		SlideSelector slideSelector = (SlideSelector)gameObject.AddComponent(typeof(SlideSelector));
		slideSelector.settingsList = _settingsList;
		slideSelector.currentKey = _currentKey;
		slideSelector.maxWidth = _width;
		slideSelector.showReadout = _showReadout;
		slideSelector.PopulatePanel();
		return slideSelector;
	}

	private void PopulatePanel()
	{
		shadowOffset = 0.93333334f / 14f;
		Color bgColor = new Color(0.24f, 0.12f, 0f);
		readout = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(readout);
		TextManager textManager = TextManager.getTextManager();
		string widestLabel = string.Empty;
		int num = 0;
		int keyIndex = 0;
		// One pass finds the widest label and the index of currentKey. If currentKey is not a key,
		// num stays 0 and the notch starts at the leftmost position.
		foreach (string key in settingsList.Keys)
		{
			if ((float)textManager.StringWidth(widestLabel, readout.Font) < (float)textManager.StringWidth(key, readout.Font))
			{
				widestLabel = key;
			}
			if (key == currentKey)
			{
				num = keyIndex;
			}
			keyIndex++;
		}
		// The widest label is set first so that readout.Width reserves room for any key when the
		// left brace is placed. The real key is written at 531.
		readout.Text = widestLabel;
		readout.transform.localPosition = new Vector3(0f, readout.Height, -0.1f);
		SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase5 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57368, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase6 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57369, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase7 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57370, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase8 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57371, 0.93333334f, 0.93333334f);
		// Each button state sprite gets an icon overlay as a child at z -0.01, which draws it just
		// in front of its background.
		spriteBase.AddChild(spriteBase5);
		spriteBase5.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase2.AddChild(spriteBase6);
		spriteBase6.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase3.AddChild(spriteBase7);
		spriteBase7.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase4.AddChild(spriteBase8);
		spriteBase8.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		braceLeft = ButtonBase.CreateNew(0.93333334f, 0.93333334f, spriteBase, spriteBase2, spriteBase3, spriteBase4);
		SpriteBase spriteBase9 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase10 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase11 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase12 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase13 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57372, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase14 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57373, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase15 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57374, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase16 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57375, 0.93333334f, 0.93333334f);
		spriteBase9.AddChild(spriteBase13);
		spriteBase13.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase10.AddChild(spriteBase14);
		spriteBase14.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase11.AddChild(spriteBase15);
		spriteBase15.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		spriteBase12.AddChild(spriteBase16);
		spriteBase16.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		braceRight = ButtonBase.CreateNew(0.93333334f, 0.93333334f, spriteBase9, spriteBase10, spriteBase11, spriteBase12);
		AddChild(braceLeft);
		AddChild(braceRight);
		// The left brace sends -1 and the right brace sends +1. SlideSelectorHandler passes these
		// to MoveSlider.
		braceLeft.AddEvent(MouseEventType.mouseRelease, typeof(SlideChangeEvent), new object[]
		{
			this,
			-1
		});
		braceRight.AddEvent(MouseEventType.mouseRelease, typeof(SlideChangeEvent), new object[]
		{
			this,
			1
		});
		braceLeft.transform.localPosition = new Vector3(readout.Width + 0.2f, 0f, -0.1f);
		braceRight.transform.localPosition = new Vector3(maxWidth - braceRight.Width, 0f, -0.1f);
		slideLeftMax = braceLeft.transform.localPosition.x + braceLeft.Width;
		// The track line spans the gap between the braces, shortened by 1.5, and is centred
		// vertically on the left brace.
		bgLine = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(530f, 127f, 594f, 137f), braceRight.transform.localPosition.x - braceLeft.transform.localPosition.x - 1.5f, 0.33333334f, 15, 0, false);
		AddChild(bgLine);
		bgLine.transform.localPosition = new Vector3(braceLeft.transform.localPosition.x + braceLeft.Width + 0.33333334f, braceLeft.transform.localPosition.y + braceLeft.Height / 2f - bgLine.Height / 2f, 0.05f);
		SpriteBase spriteBase17 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57344, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase18 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57345, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase19 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57346, 0.93333334f, 0.93333334f);
		SpriteBase spriteBase20 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(57347, 0.93333334f, 0.93333334f);
		notch = ButtonBase.CreateNew(0.93333334f, 0.93333334f, spriteBase17, spriteBase18, spriteBase19, spriteBase20);
		AddChild(notch);
		// A press on the notch starts dragging and a release ends it. SlideSelectorHandler copies
		// the flag into ClickedDown.
		notch.AddEvent(MouseEventType.mouseClick, typeof(SlideScrollEvent), new object[]
		{
			this,
			true
		});
		notch.AddEvent(MouseEventType.mouseRelease, typeof(SlideScrollEvent), new object[]
		{
			this,
			false
		});
		notch.PlaySounds = false;
		// The notch's own width is taken off so that it stays clear of the right brace at the last
		// key.
		slideRightMax = maxWidth - braceRight.Width - notch.Width;
		slideSpace = slideRightMax - slideLeftMax;
		notchList = new List<SpriteBase>();
		// Ticks are drawn for indices 1 to Count - 2. For example, with 5 keys and slideSpace 4
		// the step is 1, so ticks sit at slideLeftMax + 1, 2 and 3, each shifted right by half the
		// notch width.
		for (int i = 1; i < settingsList.Count - 1; i++)
		{
			SpriteBase spriteBase21 = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.033333335f, 0.4f, false);
			AddChild(spriteBase21);
			spriteBase21.transform.localPosition = new Vector3(slideLeftMax + i * (slideSpace / (settingsList.Count - 1)) + notch.Width / 2f, braceLeft.transform.localPosition.y + braceLeft.Height / 2f - spriteBase21.Height / 2f, 0.05f);
			spriteBase21.SetColor(bgColor);
			notchList.Add(spriteBase21);
		}
		// The notch is placed on the starting key. For example, index 2 of 5 with slideSpace 4
		// gives slideLeftMax + 2 + shadowOffset.
		float x = slideLeftMax + num * (slideSpace / (settingsList.Count - 1)) + shadowOffset;
		notch.transform.localPosition = new Vector3(x, 0f, -0.1f);
		readout.Text = currentKey;
		readout.transform.localPosition = new Vector3(0f, braceLeft.Height / 2f + readout.Height / 2f, -0.1f);
		Width = maxWidth;
		Height = braceLeft.Height;
	}

	/// <summary>
	/// While dragging, the notch snaps each frame to the key nearest the mouse x. The readout
	/// follows that key, and the key is committed and its event queued only when the left mouse
	/// button is released.
	/// </summary>
	public override void Update()
	{
		if (clickedDown)
		{
			Vector3 vector = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
			float mouseX = vector.x - base.transform.position.x;
			string text = string.Empty;
			int nearestIndex = 0;
			// Only key centres closer than 100 units can be chosen. Each distance is measured to a
			// key centre, that is the position plus half the notch width.
			float nearestDist = 100f;
			int lastIndex = settingsList.Count - 1;
			int keyIndex = 0;
			foreach (string current in settingsList.Keys)
			{
				float keyDist = Mathf.Abs(mouseX - (slideLeftMax + keyIndex * (slideSpace / lastIndex) + notch.Width / 2f));
				if (keyDist < nearestDist)
				{
					text = current;
					nearestIndex = keyIndex;
					nearestDist = keyDist;
				}
				keyIndex++;
			}
			float x = slideLeftMax + nearestIndex * (slideSpace / lastIndex) + shadowOffset;
			string shownKey = text;
			if (readout.Text != shownKey)
			{
				readout.Text = shownKey;
			}
			notch.transform.localPosition = new Vector3(x, notch.transform.localPosition.y, notch.transform.localPosition.z);
			// The event is queued on release even if the key has not changed.
			if (Input.GetMouseButtonUp(0))
			{
				clickedDown = false;
				currentKey = text;
				GameEvent @event = (GameEvent)InstanceBuilder.Build(settingsList[text].Key, settingsList[text].Value);
				EventManager.AddEvent(@event);
			}
		}
	}

	/// <summary>
	/// Steps one key left or right with a single pass over the keys. The previous key is tracked
	/// for -1, and a flag takes the next key for +1. Clicks are ignored while the notch is being
	/// dragged.
	/// </summary>
	public void MoveSlider(int _diff)
	{
		if (!clickedDown)
		{
			int currentIndex = -1;
			int num2 = -1;
			string text = currentKey;
			bool takeNext = false;
			int keyIndex = 0;
			string previousKey = currentKey;
			foreach (string current in settingsList.Keys)
			{
				if (takeNext)
				{
					num2 = keyIndex;
					text = current;
					takeNext = false;
				}
				if (current == currentKey)
				{
					currentIndex = keyIndex;
					num2 = currentIndex;
					// At the first key a -1 leaves the selection unchanged. At the last key a +1
					// sets takeNext but no key follows, so the selection also stays. In both cases
					// the same event is queued again.
					if (_diff < 0 && keyIndex > 0)
					{
						num2 = currentIndex - 1;
						text = previousKey;
					}
					if (_diff > 0)
					{
						takeNext = true;
					}
				}
				keyIndex++;
				previousKey = current;
			}
			int lastIndex = settingsList.Count - 1;
			float x = slideLeftMax + num2 * (slideSpace / lastIndex) + shadowOffset;
			notch.transform.localPosition = new Vector3(x, notch.transform.localPosition.y, notch.transform.localPosition.z);
			string text3 = text;
			if (readout.Text != text)
			{
				readout.Text = text;
			}
			currentKey = text;
			// If currentKey was not in the list, text is still that missing key, so no event is
			// queued.
			if (settingsList.ContainsKey(text))
			{
				GameEvent @event = (GameEvent)InstanceBuilder.Build(settingsList[text].Key, settingsList[text].Value);
				EventManager.AddEvent(@event);
			}
		}
	}
}
