/*
 * Keeps a set of info panels with one tab button each, shows one panel at a time, and chooses
 * which one by a per-panel priority number. panelStack, priority and panelTabs are parallel lists
 * in which index i belongs to the same panel, so every add and remove touches all three at one
 * index, and each tab's click event carries that index. Lower priority numbers win: a new panel
 * starts at 10, and a user selection bumps every panel by one and sets the chosen one to 1.
 * showingPanel holds the shown index and is set to -1 so that ShowPanel redraws.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TabbedPanelStack : DDGameObject
{
	List<ToggleButton> panelTabs;
	ToggleButtonGroup panelTabGroup;
	List<InfoPanelBase> panelStack;
	List<int> priority;
	/// <summary>
	/// Index into panelStack of the shown panel; it is -1 after the shown panel is removed, until
	/// ShowHighestPriorityPanel sets it again.
	/// </summary>
	int showingPanel;
	/// <summary>
	/// When true, user selections no longer change priorities; the selected panel is still shown.
	/// </summary>
	bool locked = false;
	
	bool hiddenTabs;
	
	
	public int CurrentPanelIndex
	{
		get { return showingPanel; }
	}
	
	
	public int Count
	{
		get { return panelStack.Count; }
	}
	
	
	public InfoPanelBase CurrentPanel
	{
		// Reads panelStack at showingPanel, so it throws while showingPanel is -1 or the stack is
		// empty.
		get { return panelStack[showingPanel]; }
	}
	
	
	public bool Locked
	{
		get { return locked; }
		set { locked = value; }
	}
	
	
	public bool HiddenTabs
	{
		get { return hiddenTabs; }
	}
	
	
	public static TabbedPanelStack CreateNew()
	{
		GameObject go = new GameObject();
		TabbedPanelStack panelStack = (TabbedPanelStack)go.AddComponent(typeof(TabbedPanelStack));
		
		panelStack.panelStack = new List<InfoPanelBase>();
		panelStack.panelTabs = new List<ToggleButton>();
		panelStack.panelTabGroup = new ToggleButtonGroup();
		
		panelStack.priority = new List<int>();
		
		// The three background sprites are not added with AddChild, so they are positioned in
		// world space on their own.
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(918, 291, 959, 500), 41f/30f, 209f/30f);
		// This piece is placed at a y equal to its own Width and turned 270 degrees about z.
		sprite.transform.position = new Vector3(598f/30f, sprite.Width, -2.1f);
		sprite.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
		
		sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841, 291, 875, 593), 34f/30f, 302f/30f);
		sprite.transform.position = new Vector3(598f/30f, 0, -2.1f);
		
		SpriteBase endSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(876, 291, 917, 500), 41f/30f, 209f/30f);
		// The y works out to sprite.Height, the middle piece's height, because the two
		// endSprite.Width terms cancel.
		endSprite.transform.position = new Vector3(598f/30f, sprite.Height - endSprite.Width + endSprite.Width, -2.1f);
		endSprite.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
		
		return panelStack;
	}
	
	
	public void AddPanel(InfoPanelBase _panel, bool _setAsPreference)
	{
		// A panel already in the stack gets no second tab; it is only shown again through
		// ShowPanel below.
		if (!panelStack.Contains(_panel))
		{
			panelStack.Add(_panel);
			priority.Add(10);
			
			AddChild(_panel);
			
			_panel.transform.position = new Vector3(592f/30f, 14f/30f, -2.5f);
			
			// Multiplication and addition bind tighter than |, so for BackgroundSpriteNumber 3 the
			// numbers are 12288 | 6 = 12294 and 12288 | 7 = 12295.
			int normalTexture = 12288 | (_panel.BackgroundSpriteNumber) * 2;
			int toggleTexture = 12288 | (_panel.BackgroundSpriteNumber) * 2 + 1;
			
			// By argument order, the normal and toggled-on textures are both normalTexture, and
			// mouse-over and clicked are both toggleTexture; 4.1 is the widest the Width setter
			// allows.
			ToggleButton button = TabToggleButton.CreateNew(4.1f, 35f/30f, normalTexture, normalTexture, toggleTexture, toggleTexture, _panel.GetTabSprite());
			// Count - 1 is the new panel's index; RemovePanel rewrites this event for later tabs
			// whenever an earlier one is removed.
			button.AddEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent), new object[]{this, panelStack.Count-1, true});
			button.AddEvent(MouseEventType.mouseClick, typeof(AudioPaperClickEvent), new object[]{0f});
			AddChild(button);
			panelTabs.Add(button);
			button.Visible = true;
			
			panelTabGroup.AddButton(button);
			
			button.PlaySounds = false;
			
			// Every add lays out all tabs again, since their shared width depends on how many
			// there are.
			PositionTabs();
		}
		
		ShowPanel(_panel, _setAsPreference);
	}
	
	
	protected void PositionTabs()
	{
		// The tabs share 6 units: three tabs get width 2 at x 0, 2 and 4, while a single tab asks
		// for 6, which the Width setter clamps to 4.1.
		float tabWidth = 6f / panelTabs.Count;
		
		for (int count = 0; count < panelTabs.Count; ++count)
		{
			// AddPanel creates each tab as a TabToggleButton, which this cast needs.
			TabToggleButton button = (TabToggleButton)panelTabs[count];
			
			button.transform.localPosition = new Vector3(0f + (tabWidth * count), 0f, -1.2f);
			
			button.Width = tabWidth;
		}
	}
	
	
	public void HideTabs()
	{
		for (int count = 0; count < panelTabs.Count; ++count)
		{
			TabToggleButton button = (TabToggleButton)panelTabs[count];
			
			button.Visible = false;
		}
		
		hiddenTabs = true;
	}
	
	
	public void ShowTabs()
	{
		for (int count = 0; count < panelTabs.Count; ++count)
		{
			TabToggleButton button = (TabToggleButton)panelTabs[count];
			
			button.Visible = true;
		}
		
		hiddenTabs = false;
	}
	
	
	public void RefreshCurrentPanel()
	{
		panelStack[showingPanel].RefreshPanel();
	}
	
	
	public void RefreshPanels()
	{
		foreach(InfoPanelBase panel in panelStack)
		{
			panel.RefreshPanel();
		}
	}
	
	
	public void RemovePanels(RemoveOnEnum _type)
	{
		for (int count = 0; count < panelStack.Count; ++count)
		{
			// RemoveOn is tested as bit flags: any bit shared with _type removes the panel.
			if ((panelStack[count].RemoveOn & _type) > 0)
			{
				RemovePanel(panelStack[count]);
				// Stepping back one keeps the element that slid into this index from being
				// skipped.
				--count;
			}
		}
	}
	
	
	public void RemovePanels(Type _type)
	{
		for (int count = 0; count < panelStack.Count; ++count)
		{
			if (panelStack[count].GetType() == _type)
			{
				RemovePanel(panelStack[count]);
				--count;
			}
		}
	}
	
	
	public void RemovePanel(InfoPanelBase _panel)
	{
		// The panel must be in the stack, because IndexOf gives -1 otherwise and the indexing
		// below throws.
		int panelIndex = panelStack.IndexOf(_panel);
		
		panelStack[panelIndex].Visible = false;
		panelStack[panelIndex].Destroy();
		panelStack.RemoveAt(panelIndex);
		
		// The same index is dropped from all three parallel lists so they stay aligned.
		priority.RemoveAt(panelIndex);
		
		panelTabGroup.RemoveButton(panelTabs[panelIndex]);
		
		panelTabs[panelIndex].Destroy();
		panelTabs.RemoveAt(panelIndex);
		
		// Later tabs move one unit left and get their click event registered again with the new
		// index, so a click still shows the matching panel.
		for (int count = panelIndex; count < panelTabs.Count; ++count)
		{
			panelTabs[count].transform.localPosition = panelTabs[count].transform.localPosition - new Vector3(1, 0, 0);
			panelTabs[count].RemoveEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent));
			panelTabs[count].AddEvent(MouseEventType.mouseClick, typeof(UIChangeTabEvent), new object[]{this, count, true});
		}
		
		// Setting -1 makes the following ShowPanel treat any index as a change and redraw.
		if (showingPanel == panelIndex)
		{
			showingPanel = -1;
		}
		
		ShowHighestPriorityPanel();
	}
	
	
	public void SetPanelPriority(InfoPanelBase _panel, int _newPriority)
	{
		if (panelStack.Contains(_panel))
		{
			int panelIndex = panelStack.IndexOf(_panel);
			
			priority[panelIndex] = _newPriority;
		}
	}
	
	
	public void ShowHighestPriorityPanel()
	{
		int newPanel = 0;
		
		// Only priorities below 100 are considered: the lowest wins, the first one wins a tie, and
		// with none below 100 index 0 is shown. For [11, 1, 11], index 1 is chosen.
		int highestPriority = 100;
		
		for (int count = 0; count < priority.Count; ++count)
		{
			if (priority[count] < highestPriority)
			{
				newPanel = count;
				
				highestPriority = priority[count];
			}
		}
		
		ShowPanel(newPanel, false);
	}
	
	
	public void ShowSelectedPanel()
	{
		if (CurrentPanel != null)
		{
			ShowPanel(CurrentPanel, false);
		}
		
		else
		{
			ShowHighestPriorityPanel();
		}
	}
	
	
	public void ShowPanel(InfoPanelBase _panel, bool _wasSelected = false)
	{
		if (_panel != null)
		{
			if (panelStack.Contains(_panel))
			{
				ShowPanel(panelStack.IndexOf(_panel), _wasSelected);
			}

			else
			{
				ShowHighestPriorityPanel();
			}
		}
		
		else
		{
			ShowHighestPriorityPanel();
		}
	}

	
	public void ShowPanel(int _panelIndex, bool _wasSelected)
	{
		if (showingPanel != _panelIndex)
		{
			// An index past the end falls back to panel 0.
			if (panelStack.Count > _panelIndex)
			{
				showingPanel = _panelIndex;
			}
			
			else
			{
				showingPanel = 0;
			}
			
			foreach(InfoPanelBase panel in panelStack)
			{
				panel.Visible = false;
				
				// Hidden panels are also moved down to y -20 and z 0, keeping their x.
				panel.transform.position = new Vector3(panel.transform.position.x, -20f, 0);
			}
			
			
			panelStack[showingPanel].Visible = true;
            panelStack[showingPanel].transform.position = new Vector3(panelStack[showingPanel].transform.position.x, 14f / 30f, -2.5f);
            // The refresh is queued at the end of the event queue instead of being run here.
            EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panelStack[showingPanel]));
			
			panelTabGroup.ToggleButtonOn(panelTabs[showingPanel]);
			// PositionTabs resets every tab's z to -1.2, so the chosen tab has to be pulled
			// forward to -1.5 after this call.
			PositionTabs();
			Vector3 pos = panelTabs[showingPanel].transform.localPosition;
			panelTabs[showingPanel].transform.localPosition = new Vector3(pos.x, pos.y, -1.5f);
		}
		
		// This block runs even when the panel was already shown. For example, priorities [10, 10,
		// 10] with index 1 selected become [11, 1, 11].
		if (_wasSelected && !locked)
		{
			for (int count = 0; count < priority.Count; ++count)
			{	
				++priority[count];
			}
			
			priority[showingPanel] = 1;
		}
	}
	
	
	public InfoPanelBase GetPanel(int _index)
	{
		return panelStack[_index];
	}
}
