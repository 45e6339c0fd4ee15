/*
 * Builds the kingdom screen's panels once in Awake, then switches views by moving panels between
 * visible positions and parked ones (y -20 or -25) instead of recreating them. SetState stacks the
 * race and class choice panels, refreshes the character panel and picks map or kingdom view from
 * the kingdom's state. Queued messages open one at a time from Update while no toasts show and no
 * message panel is held. Mouse-blocking panels are stacked in depth with toasts last, and a
 * translucent fade sprite with a collider sits just behind the topmost one. Interface anchors are
 * kept by name, including anchors that existed before this manager woke.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class KingdomInterfaceManager : MonoBehaviour {
	private KingdomInterfaceHandler handler;
	public TextManager textManager = null;
	
	/// <summary>
	/// The message currently shown; Update opens the next queued message only while this is null.
	/// </summary>
	private MessagePanel messagePanel;
	private Queue <string> messageQueue;
    
	private RaceChoicePanel raceSelectPanel;
    private ClassChoicePanel classSelectPanel;
    private RaceClassChoicePanel raceclassSelectPanel;

	private KingdomPanel kingdomPanel;
	private KingdomSideInfoPanel kingdomSidePanel;
	private MainMapPanel mainMapPanel;

	private ConnectionStatusPanel connStatusPanel;
	
	private CurrentCharPanel charPanel;
	private DungeonInfoPanel dungeonPanel;
	private QuestInfoPanel questPanel;
	
	private BuildingBasePanel_new buildingPanel;
	
	/// <summary>
	/// Registered modal panels, ordered by SortRegisteredPanels so the last entry is the topmost,
	/// unblocked one.
	/// </summary>
	protected List<InfoPanelBase> mouseBlockingPanels;
	/// <summary>
	/// The fade cover exists only while fadeOn is true; ReorderRegisteredPanels creates and
	/// destroys it.
	/// </summary>
	protected SpriteBase fadeCover;
	protected bool fadeOn = false;
	
	/// <summary>
	/// Keyed by anchor Name, so only one anchor is held per name.
	/// </summary>
	protected Dictionary<string, InterfaceAnchor> anchorList;

	public KingdomPanel KingdomPanel {
		get {
			return this.kingdomPanel;
		}
	}

	public MainMapPanel MainMapPanel {
		get {
			return this.mainMapPanel;
		}
	}

	public ConnectionStatusPanel ConnStatusPanel {
		get {
			return this.connStatusPanel;
		}
	}

	public DungeonInfoPanel DungeonInfoPanel {
		get {
			return this.dungeonPanel;
		}
	}

	public QuestInfoPanel QuestInfoPanel {
		get {
			return this.questPanel;
		}
	}
	
	public CurrentCharPanel CharInfoPanel {
		get {
			return this.charPanel;
		}
	}
	
	public BuildingBasePanel_new BuildingPanel {
		get {
			return this.buildingPanel;
		}
		// Destroys the previous building panel before replacing it; if the new value is non-null,
		// ShowBuildingPanel parks the player info panels, and setting null leaves them where they
		// were.
		set {
			if (this.buildingPanel != null) {
				this.buildingPanel.Destroy();
			}
			this.buildingPanel = value;
			ShowBuildingPanel();
		}
	}
	
	public RaceChoicePanel RaceChoicePanel {
		get {
			return this.raceSelectPanel;
		}
	}

    public ClassChoicePanel ClassChoicePanel
    {
        get
        {
            return this.classSelectPanel;
        }
    }

    public RaceClassChoicePanel RaceClassChoicePanel
    {
        get
        {
            return this.raceclassSelectPanel;
        }
    }
		
	void Awake() {
		EventManager.AddHandler(new ToggleGroupHandler());
		EventManager.AddHandler(new MouseOverHandler());
		EventManager.AddHandler(new SlideSelectorHandler());
		
		this.messageQueue = new Queue <string>();
		this.mouseBlockingPanels = new List<InfoPanelBase>();
		
		this.anchorList = new Dictionary<string, InterfaceAnchor>();
		// Anchors registered before this manager existed are adopted here, then the static list is
		// cleared so they are not added twice.
		if (InterfaceAnchor.danglingAnchors != null) {
			for (int i=0;i<InterfaceAnchor.danglingAnchors.Count;i++) {
				AddInterfaceAnchor(InterfaceAnchor.danglingAnchors[i]);
			}
			InterfaceAnchor.danglingAnchors.Clear();
		}
		
		SetupPanels();
	}
	
	void Update() {
		// A message waits while toasts are showing or another message panel is held, so only one
		// message is on screen at a time.
		if (!KingdomManager.toastManager.ShowingToasts && messageQueue.Count >= 1 && this.messagePanel == null) {
			ShowCurrentMessage();
		}
	}
	
	private void SetupPanels() {
		// All panels must be created before SetState runs, because it refreshes and positions
		// every one of them; the interface handler is registered only after that.
		this.raceSelectPanel = RaceChoicePanel.CreateNew();
		this.raceSelectPanel.transform.localPosition = new Vector3(1, 15, 0);

		this.classSelectPanel = ClassChoicePanel.CreateNew();
		this.classSelectPanel.transform.localPosition = new Vector3(1, 1, 0);

        this.raceclassSelectPanel = RaceClassChoicePanel.CreateNew();
        this.raceclassSelectPanel.transform.localPosition = new Vector3(1, 1, 0);

		this.charPanel = CurrentCharPanel.CreateNew();
		this.charPanel.Visible = true;
		
		this.dungeonPanel = DungeonInfoPanel.CreateNew();
		this.dungeonPanel.Visible = true;

		this.questPanel = QuestInfoPanel.CreateNew();
		this.questPanel.Visible = true;
	
		this.kingdomPanel = global::KingdomPanel.CreateNew();
		this.kingdomPanel.Visible = true;

		this.kingdomSidePanel = KingdomSideInfoPanel.CreateNew();
		this.kingdomSidePanel.Visible = true;

		this.mainMapPanel = MainMapPanel.CreateNew();
		this.mainMapPanel.Visible = true;

		VolumeStatusPanel.CreateNew();
		
		SetState(KingdomManager.kingdom.CurrentState);
		
		ShowKingdom();
		ShowPlayerInfoPanel();
		
		EventManager.AddHandler(new MapHandler());
		
		this.handler = new KingdomInterfaceHandler(this);
		EventManager.AddHandler(this.handler);
	}
	
	public void AddMessageToQueue(string _message) {
		this.messageQueue.Enqueue(_message);
	}
	
	public void ShowCurrentMessage() {
		// Dequeue throws on an empty queue; Update checks the count first, but other callers must
		// ensure a message is queued.
		this.messagePanel = MessagePanel.CreateNew(this.messageQueue.Dequeue());
		messagePanel.RefreshPanel();
		this.messagePanel.Visible = true;
	}
	
	public void ShowKingdom() {
		// Kingdom view puts the kingdom panel at the origin and parks the map at y -25.
		this.kingdomPanel.transform.localPosition = new Vector3(0, 0, 3);
		this.kingdomSidePanel.transform.localPosition = new Vector3(20, 0, 3);
		this.mainMapPanel.transform.localPosition = new Vector3(0, -25, 3);
		
		// While a building panel exists, the player info panels stay parked.
		if (this.buildingPanel == null) {
			ShowPlayerInfoPanel();
		} else {
			ShowBuildingPanel();
		}
	}
	
	public void ShowMap() {
		this.mainMapPanel.transform.localPosition = new Vector3(0, 0, 3);
		// Clears both the toggle and hover state of the button.
		this.mainMapPanel.goToKingdomButton.ToggledOn = false;
		this.mainMapPanel.goToKingdomButton.MouseOut();
		this.kingdomSidePanel.transform.localPosition = new Vector3(20, 0, 3);
		this.kingdomPanel.transform.localPosition = new Vector3(0, -25, 3);
		this.mainMapPanel.RefreshPanel ();
		
		EventManager.AddEvent(new HideExtraInfoEvent());
		
		if (this.buildingPanel != null) {
			this.buildingPanel.Destroy();
		}

		// Holding more gold than the cap adds a tutorial quest whenever the map is shown.
		if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax) {
			EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutGoldCapQuest)));
		}
	}
	
	public void ShowPlayerInfoPanel() {
		// Character panel is on view at y 2.5 with the dungeon and quest panels parked at y -20;
		// during UserSetup the character panel is parked as well.
		this.charPanel.transform.localPosition = new Vector3(20, 2.5f, -3);
		this.dungeonPanel.transform.localPosition = new Vector3(20, -20, -2);
		this.questPanel.transform.localPosition = new Vector3(20, -20, -2);

		if (KingdomManager.kingdom.CurrentState == KingdomState.UserSetup) {
			this.charPanel.transform.localPosition = new Vector3(20, -20, -3);
		}
	}
	
	public void ShowBuildingPanel() {
		if (this.buildingPanel != null) {
			this.charPanel.transform.localPosition = new Vector3(20, -20, -3);
			this.dungeonPanel.transform.localPosition = new Vector3(20, -20, -2);
			this.questPanel.transform.localPosition = new Vector3(20, -20, -2);
		}
	}

	/// <summary>
	/// Without a shift the dungeon panel takes the character panel's slot at x 20; with a shift it
	/// moves left by its own width and forward to z -1, leaving other panels in place, so a width
	/// of 8 puts it at x 12.
	/// </summary>
	public void ShowDungeonInfoPanel(bool _shiftLeft) {
		if (!_shiftLeft) {
			this.charPanel.transform.localPosition = new Vector3(20, -20, -3);
			this.dungeonPanel.transform.localPosition = new Vector3(20, 0, -2);
			this.questPanel.transform.localPosition = new Vector3(20, -20, -2);
		} else {
			this.dungeonPanel.transform.localPosition = new Vector3(20-dungeonPanel.Width, 0, -1);
		}
		
		if (this.buildingPanel != null) {
			this.buildingPanel.Destroy();
		}
	}

	/// <summary>
	/// Same layout rules as ShowDungeonInfoPanel, applied to the quest panel.
	/// </summary>
	public void ShowQuestInfoPanel(bool _shiftLeft) {
		if (!_shiftLeft) {
			this.questPanel.transform.localPosition = new Vector3(20, 0, -2);
			this.charPanel.transform.localPosition = new Vector3(20, -20, -3);
			this.dungeonPanel.transform.localPosition = new Vector3(20, -20, -2);
		} else {
			this.questPanel.transform.localPosition = new Vector3(20-questPanel.Width, 0, -1);
		}
		
		if (this.buildingPanel != null) {
			this.buildingPanel.Destroy();
		}
	}
	
	public CurrentCharPanel GetCurrentCharPanel() {
		return this.charPanel;
	}
	
	public void SetState(KingdomState kingdomState) {
		this.kingdomPanel.RefreshPanel();
		this.kingdomSidePanel.RefreshPanel();
		this.raceSelectPanel.SetState(kingdomState);
		// Each choice panel hangs one unit below the previous one: with heights 6, 4 and 3, the
		// race panel sits at y 13, the class panel at 13 - 1 - 4 = 8 and the combined panel at 8 -
		// 1 - 3 = 4.
		this.raceSelectPanel.transform.localPosition = new Vector3(1, 19 - this.raceSelectPanel.Height, this.raceSelectPanel.transform.localPosition.z);
        this.classSelectPanel.SetState(kingdomState);
        this.classSelectPanel.transform.localPosition = new Vector3(1, this.raceSelectPanel.transform.localPosition.y - 1 - this.classSelectPanel.Height, this.classSelectPanel.transform.localPosition.z);
        this.raceclassSelectPanel.SetState(kingdomState);
        this.raceclassSelectPanel.transform.localPosition = new Vector3(1, this.classSelectPanel.transform.localPosition.y - 1 - this.raceclassSelectPanel.Height, this.raceclassSelectPanel.transform.localPosition.z);
		// Toggling visibility on and off will force a redraw of the panel, needed to get refreshed text
		this.charPanel.Visible = false;
		this.charPanel.transform.position = new Vector3(this.charPanel.transform.position.x, -20, -3);
		this.charPanel.Visible = true;
		this.charPanel.transform.position = new Vector3(this.charPanel.transform.position.x, 2.5f, -3);
		this.charPanel.setState(kingdomState);

		// The view is chosen last, after every panel has been refreshed for the new state.
		if (kingdomState == KingdomState.Map) {
			ShowMap();
		} else {
			ShowKingdom();
		}
	}
	
	public void RefreshPanels() {
		if (this.mainMapPanel != null) {
			this.mainMapPanel.RefreshPanel();
		}
		if (this.kingdomPanel != null) {
			this.kingdomPanel.RefreshPanel();
		}
		if (this.kingdomSidePanel != null) {
			this.kingdomSidePanel.RefreshPanel();
		}
		if (this.charPanel != null) {
			this.charPanel.RefreshPanel();
		}
		// Null entries are skipped here; ReorderRegisteredPanels removes them from the list.
		foreach (InfoPanelBase panel in this.mouseBlockingPanels) {
			if (panel != null) {
				panel.RefreshPanel();
			}
		}
	}
	
	public void RefreshBuildingPanels() {
		if (this.buildingPanel != null) {
			this.buildingPanel.RefreshPanel();
		}
	}
	
	public void RegisterPanel(InfoPanelBase _blockingPanel) {
		// Duplicates are ignored, but the stack is re-laid out on every call.
		if (!this.mouseBlockingPanels.Contains(_blockingPanel)) {
			this.mouseBlockingPanels.Add(_blockingPanel);
		}
		ReorderRegisteredPanels();
	}
	
	public void UnregisterPanel(InfoPanelBase _panel) {
		if (this.mouseBlockingPanels.Contains(_panel)) {
			this.mouseBlockingPanels.Remove(_panel);
		}
		ReorderRegisteredPanels();
	}

	private void ReorderRegisteredPanels() {
		SortRegisteredPanels();
		// Depth starts at -3.5 and steps by each panel's thickness plus 0.2: thicknesses 1 and 0.5
		// place panels at -3.5 and -4.7, leaving the next slot at -5.4.
		float ZPos = -3.5f;
		for (int i=0; i<this.mouseBlockingPanels.Count; i++) {
			if (this.mouseBlockingPanels[i] != null) {
				this.mouseBlockingPanels[i].IsBehind = true;
				this.mouseBlockingPanels[i].transform.position = new Vector3(this.mouseBlockingPanels[i].transform.position.x, this.mouseBlockingPanels[i].transform.position.y, ZPos);
				ZPos -= this.mouseBlockingPanels[i].Thickness + 0.2f;
				if (this.mouseBlockingPanels[i].InvisibleWhenBlocked) {
					this.mouseBlockingPanels[i].Visible = false;
				}
			} else {
				// Stepping i back keeps the element that shifts into this index from being
				// skipped.
				this.mouseBlockingPanels.RemoveAt(i);
				--i;
			}
		}
		
		// This flag is always true here, so the branch depends only on whether any panel remains
		// registered.
		bool sendFadeCoverBack = true;

		if (this.mouseBlockingPanels.Count > 0 && sendFadeCoverBack) {
			// Only the last, topmost panel is left unblocked, and it is shown again if it hides
			// while blocked.
			this.mouseBlockingPanels[this.mouseBlockingPanels.Count-1].IsBehind = false;
			if (!this.fadeOn) {
				this.fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40, 20);
				this.fadeCover.SetColor(new Color(1, 1, 1, 0.3f));
				// The collider lets the cover receive mouse hits.
				this.fadeCover.gameObject.AddComponent(typeof(BoxCollider));
				fadeOn = true;
			}
			// Placed 0.11 behind the top panel; with non-negative thicknesses the next panel is at
			// least 0.2 behind, so the cover lies between them.
			this.fadeCover.transform.position = new Vector3(-6, 0, this.mouseBlockingPanels[this.mouseBlockingPanels.Count-1].transform.position.z + 0.11f);
			if (this.mouseBlockingPanels[this.mouseBlockingPanels.Count-1].InvisibleWhenBlocked) {
				this.mouseBlockingPanels[this.mouseBlockingPanels.Count-1].Visible = true;
			}
		} else if (fadeOn) {
			this.fadeCover.Destroy();
			this.fadeOn = false;
		}
	}
	
	/// <summary>
	/// Sorts the registered panels. All toast panels are sorted to the end so that they are always on top.
	/// </summary>
	private void SortRegisteredPanels() {
		List<InfoPanelBase> toasts = new List<InfoPanelBase>();
		List<InfoPanelBase> nonToasts = new List<InfoPanelBase>();
		foreach (InfoPanelBase panel in this.mouseBlockingPanels) {
			// IsSubclassOf is strict, so a panel whose type is exactly ToastPanelBase falls in the
			// non-toast group; order within each group is kept.
			if (panel.GetType().IsSubclassOf(typeof(ToastPanelBase))) {
				toasts.Add(panel);
			} else {
				nonToasts.Add(panel);
			}
		}
		this.mouseBlockingPanels.Clear();
		this.mouseBlockingPanels.AddRange(nonToasts);
		this.mouseBlockingPanels.AddRange(toasts);
	}
	
	public void AddInterfaceAnchor(InterfaceAnchor _anchor) {
		// Ignored if the same object or another anchor with that name is already held, so the
		// first anchor for a name wins.
		if (!this.anchorList.ContainsValue(_anchor) && !this.anchorList.ContainsKey(_anchor.Name)) {
			this.anchorList.Add(_anchor.Name, _anchor);
		}
	}

	public void RemoveInterfaceAnchor (InterfaceAnchor _anchor) {
		// Removal is by the anchor's current Name, so it relies on the name not having changed
		// since it was added.
		if (this.anchorList.ContainsValue(_anchor)) {
			this.anchorList.Remove(_anchor.Name);
		}
	}
	
	public void SetCustomFade(SpriteBase _customSprite, float _x, float _y) {
		// Acts only while a fade cover exists; the custom sprite sits 0.5 behind the top panel,
		// and a later ReorderRegisteredPanels call moves it back to x -6, y 0, 0.11 behind the top
		// panel.
		if (this.fadeOn) {
			this.fadeCover.Destroy();
			
			this.fadeCover = _customSprite;
			
			this.fadeCover.SetColor(new Color(1, 1, 1, 0.3f));
			
			this.fadeCover.gameObject.AddComponent(typeof(BoxCollider));
			
			this.fadeCover.transform.position = new Vector3(_x, _y, this.mouseBlockingPanels[this.mouseBlockingPanels.Count-1].transform.position.z + 0.5f);
		}
	}
	
	public InterfaceAnchor GetInterfaceAnchor(string _name) {
		// Unknown names give null rather than throwing.
		if (this.anchorList.ContainsKey(_name)) {
			return this.anchorList[_name];
		}
		
		return null;
	}


}
