/*
 * Turns raw Unity mouse and keyboard input into game events each frame, and manages the stack of
 * modal panels that block that input. Update converts the mouse position to a grid cell and emits
 * click, double-click, right-click, hover and drag events. It also reads arrow keys through
 * CheckDirectionInput, fires inventory shortcuts and handles the tab, confirm and control keys,
 * but all grid input is skipped while a blocking panel is registered or ManualBlocking is set.
 * RegisterPanel and UnregisterPanel keep mouseBlockingPanels ordered, restack their depths and
 * keep a translucent cover just behind the topmost one. It also queues messages to show one at a
 * time and keeps a name-keyed table of interface anchors.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class InterfaceManager : MonoBehaviour {	
	/// <summary>
	/// Grid cell under the mouse this frame and last frame; the pair is compared to detect when the
	/// cursor enters a new cell. The previous values are only updated while input is unblocked.
	/// </summary>
	private int mouseGridX;
	private int mouseGridY;
	private int mouseGridXPrev;
	private int mouseGridYPrev;
	
	/// <summary>
	/// Arrow-key offset from the player's cell, each axis kept in -1..1 and reset to 0 once all
	/// arrows are released.
	/// </summary>
	private int keySelectX;
	private int keySelectY;
	
	/// <summary>
	/// Seconds left to register a second click on doubleClickPos; Update counts it down and clears
	/// the position at zero.
	/// </summary>
	protected float doubleClickCounter;
	protected float directionReleaseCounter;
	/// <summary>
	/// Number of left presses seen while unblocked and not yet released; a release only counts as a
	/// click when this is above zero, and blocking resets it to zero.
	/// </summary>
	protected int mouseDownCounter;
	private GridPos doubleClickPos;
	private GridPos downClickPos;
	
	public PathManager pathManager;
	public TextManager textManager;
	
	protected PlayerInfoPanel infoPanel;
	protected MessagePanel messagePanel;
	protected TabbedPanelStack panelStack;
	
	protected int predictDamageToPlayer;
	
	/// <summary>
	/// Panels that block grid input, in registration order; the last entry is treated as the
	/// topmost.
	/// </summary>
	protected List<InfoPanelBase> mouseBlockingPanels;
	
	protected SpriteBase fadeCover;
	protected bool fadeOn = false;
	
	protected bool manualBlocking = false;
	
	public int MouseGridX {
		get { return mouseGridX; }
	}
	public int MouseGridY {
		get { return mouseGridY; }
	}
	public TabbedPanelStack PanelStack {
		get { return panelStack; }
	}
	public bool ManualBlocking {
		set { manualBlocking = value; }
		get { return manualBlocking; }
	}
	
	protected Dictionary<string, InterfaceAnchor> anchorList;
	/// <summary>
	/// Pending message texts, shown one at a time whenever no message panel is held.
	/// </summary>
	private Queue<string> messageQueue;
	
	
	/// <summary>
	/// Needs GameManager.player to exist already, since SetupPanels builds the player panels from
	/// it.
	/// </summary>
	public void Awake() {
		pathManager = new PathManager();
		
		
		EventManager.AddHandler(new InterfaceHandler(this));
		EventManager.AddHandler(new ToggleGroupHandler());
		EventManager.AddHandler(new MouseOverHandler());
		
		EventManager.AddHandler(new SlideSelectorHandler());
		
		SetupPanels();
		
		messageQueue = new Queue<string>();
		mouseBlockingPanels = new List<InfoPanelBase>();
		
		anchorList = new Dictionary<string, InterfaceAnchor>();
		
		//add anchors
		if(InterfaceAnchor.danglingAnchors != null) {
			// Anchors created before this manager existed wait in the static danglingAnchors list;
			// they are adopted here and the list is cleared so none is adopted twice.
			for(int i = 0; i < InterfaceAnchor.danglingAnchors.Count; i++) {
				AddInterfaceAnchor(InterfaceAnchor.danglingAnchors[i]);
			}
			InterfaceAnchor.danglingAnchors.Clear();
		}
		
		doubleClickCounter = 0f;
		mouseDownCounter = 0;
		downClickPos = new GridPos();
		keySelectX = 0;
		keySelectY = 0;
		
	}
	
	public void ResetDoubleClickCounter() {
		doubleClickCounter = 0;
	}

	/// <summary>
	/// True only on a frame where some arrow key was released and none is still held, so a diagonal
	/// made with two keys fires once, when the last key comes up.
	/// </summary>
	private bool AllArrowsReleased() {
		bool released = false;
		if(Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow)) {
			released = true;
		}
		if(released)
			if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow))
				released = false;

		return released;
	}

	/// <summary>
	/// Builds a target cell next to the player from arrow presses, previews it with the grid
	/// selector and acts on it when every arrow is released. Example: Up then Right moves the
	/// offset to (1,1); pressing Up again leaves it at 1; releasing both targets the player's cell
	/// plus (1,1).
	/// </summary>
	private void CheckDirectionInput() {
		bool directionPressed = false;
		if(Input.GetKeyDown(KeyCode.UpArrow)) {
			if (keySelectY < 1) {
				directionPressed = true;
				keySelectY++;
			}
		}
		if(Input.GetKeyDown(KeyCode.DownArrow)) {
			if (keySelectY > -1) {
				directionPressed = true;
				keySelectY--;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow)) {
			if (keySelectX > -1) {
				directionPressed = true;
				keySelectX--;
			}
		}
		if(Input.GetKeyDown(KeyCode.RightArrow)) {
			if (keySelectX < 1) {
				directionPressed = true;
				keySelectX++;
			}
		}
		int pressX = GameManager.player.GridPosX + keySelectX;
		int pressY = GameManager.player.GridPosY + keySelectY;
		
		if(directionPressed)
			EventManager.AddEvent(new UISetGridSelectorEvent(new GridPos(pressX,pressY)));
			
		
		// On release, an enemy cell toggles enemy selection and any other passable cell gets a
		// move; the offsets then return to zero for the next selection.
		if(AllArrowsReleased()) {
			EventManager.AddEvent(new UIClearGridSelectorEvent());
			if(GameManager.gridManager.CurrentGrid.InBounds(pressX,pressY)) {
				GameManager.interfaceManager.pathManager.GeneratePath(pressX,pressY);
				
				if(GameManager.gridManager.CurrentGrid.IsEnemy(pressX, pressY)) {
					EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(pressX, pressY);
					// With no selection handler, a new one selects this enemy; choosing the
					// already selected enemy only unselects it, and choosing another swaps the
					// selection.
					if(EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler)) == null)
						EventManager.AddHandler(new LastEnemySelectionHandler(new GridPos(pressX,pressY)));
					else {
						LastEnemySelectionHandler enemyHandler = (LastEnemySelectionHandler) EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));
						if(enemyHandler.Enemy == GameManager.gridManager.CurrentGrid.GetEnemy(pressX, pressY)) {
							enemyHandler.UnselectEnemy();
						}
						else {
							enemyHandler.UnselectEnemy();
							EventManager.AddHandler(new LastEnemySelectionHandler(new GridPos(pressX,pressY)));
						}
					}
					
					GameManager.interfaceManager.PanelStack.RemovePanels(typeof(EnemyInfoPanel));
				}
				else if(GameManager.gridManager.CurrentGrid.IsPassable(pressX, pressY)) {
					EventManager.AddEvent(new MoveEvent(pressX,pressY));
				}
			}
			EventManager.AddEvent(new UIRefreshTabPanelsEvent());
			keySelectX = 0;
			keySelectY = 0;
		}
	}
	
	public void Update() {
		// The double-click window decays by frame time; at zero the remembered cell becomes
		// (-1,-1).
		doubleClickCounter -= Time.deltaTime;
		if(doubleClickCounter <= 0) {
			doubleClickCounter = 0f;
			doubleClickPos = new GridPos (-1,-1);
		}
		
		if(mouseBlockingPanels.Count == 0 && !manualBlocking) {
			//determine mouse location in grid
			Vector3 mouseLocation = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
			// Flooring the offset from the grid origin gives the cell, so negative offsets map to
			// negative cells: with the grid at x 1.0, mouse x 3.7 gives cell 2 and mouse x 0.7
			// gives -1 rather than 0.
			mouseGridX = (int)Math.Floor(mouseLocation.x - GameManager.gridManager.CurrentGrid.transform.position.x);
			mouseGridY = (int)Math.Floor(mouseLocation.y - GameManager.gridManager.CurrentGrid.transform.position.y);
			
			GridPos mousePos = new GridPos(mouseGridX, mouseGridY);
			
			//check mouse input
			if(Input.GetMouseButtonDown(0)) {
				downClickPos = mousePos;
				mouseDownCounter++;
			}
			if(Input.GetMouseButtonUp(0) && mouseDownCounter > 0) {
				mouseDownCounter--;
				bool redundantClick = false;
				// Skips the click if a click or double-click is still waiting in the event queue,
				// so one release never stacks a second click before the first is handled.
				if(EventManager.GetUnProcessessedEventsByType(typeof(GridClickEvent)).Count > 0) {
					redundantClick = true;
				}
				if(EventManager.GetUnProcessessedEventsByType(typeof(GridDoubleClickEvent)).Count > 0) {
					redundantClick = true;
				}
				
				// A click needs press and release on the same cell. A second click on that cell
				// within 0.5 s emits a click plus a double-click and zeroes the timer, so a third
				// click starts a new pair.
				if(!redundantClick && downClickPos == mousePos) {
					if(doubleClickCounter > 0 && doubleClickPos.x == mousePos.x && doubleClickPos.y == mousePos.y) {
						EventManager.AddEvent(new GridClickEvent(mousePos));
						EventManager.AddEvent(new GridDoubleClickEvent(mousePos));
						doubleClickCounter = 0;
					}
					else {
						EventManager.AddEvent(new GridClickEvent(mousePos));
						doubleClickCounter = 0.5f;
						doubleClickPos = mousePos;
					}
				}
				// Queued at the end so hover state is refreshed after the click events have been
				// handled.
				EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
			}
			if(Input.GetMouseButtonDown(1)) {
				EventManager.AddEvent(new GridRightClickEvent(mousePos));
				EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
			}
			
			//update mouse position in map
			if(mouseGridX != mouseGridXPrev || mouseGridY != mouseGridYPrev) {
				// This runs only when the cursor changes cell. A drag event is emitted only on the
				// first step away from the pressed cell, because the previous cell must equal
				// downClickPos.
				if(GameManager.gridManager.CurrentGrid.InBounds(mousePos)) {
					EventManager.AddEvent(new MouseOverGridEvent(mousePos));
					if(mouseDownCounter > 0) {
						GridPos oldPos = new GridPos(mouseGridXPrev,mouseGridYPrev);
						if(GameManager.gridManager.CurrentGrid.InBounds(oldPos) && oldPos == downClickPos) {
							EventManager.AddEvent(new MouseOverGridDragEvent(oldPos, mousePos));
						}
					}
				}
				else {
					// Leaving the grid sends an empty GridPos as the hover cell, but only when the
					// cursor is not over an inventory slot and has just come from an in-bounds
					// cell; this relies on an InventoryHandler being registered.
					GameEventHandler handler = (InventoryHandler)EventManager.GetHandlerByType(typeof(InventoryHandler));
					InventorySlot mouseOverSlot = ((InventoryHandler)handler).mouseOverSlot;
					if(mouseOverSlot == null && GameManager.gridManager.CurrentGrid.InBounds(new GridPos(mouseGridXPrev,mouseGridYPrev))) {
						EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
						if(mouseDownCounter > 0) {
							Debug.Log(Mathf.Abs(downClickPos.y - mousePos.y));
							GridPos oldPos = new GridPos(mouseGridXPrev,mouseGridYPrev);
							if(GameManager.gridManager.CurrentGrid.InBounds(oldPos) && oldPos == downClickPos) {
								EventManager.AddEvent(new MouseOverGridDragEvent(oldPos, mousePos));
							}
						}
					}
				}
			}
			mouseGridXPrev = mouseGridX;
			mouseGridYPrev = mouseGridY;
				
			//cycle tabs
			if(Input.GetKeyDown(KeyCode.Tab)) {
				// Tab advances to the next tab index unless tabs are hidden; back-quote jumps to
				// index 0.
				if (!panelStack.HiddenTabs) {
					EventManager.AddEvent(new UIChangeTabEvent(panelStack, panelStack.CurrentPanelIndex + 1, true));
					EventManager.AddEvent(new AudioPaperClickEvent(0));
				}
			}
			if(Input.GetKeyUp(KeyCode.BackQuote)) {
				EventManager.AddEvent(new UIChangeTabEvent(panelStack, 0, true));
			}
			
			GameManager.player.Inventory.FireShortcuts();
			
			CheckDirectionInput();
		}
		else {
			// Dropping pending presses while blocked means a release after the block lifts cannot
			// turn into a click.
			mouseDownCounter = 0;
		}
		
		// Only one message panel is shown at a time; the next message is dequeued once
		// messagePanel is null.
		if(messageQueue.Count >= 1 && messagePanel == null) {
			ShowCurrentMessage();
		}
		
		if(Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Return)) {
			if(mouseBlockingPanels.Count == 0) {
				if(panelStack.Count > 0)
					panelStack.CurrentPanel.PlayerInteract();
			}
			else {
				// Confirm keys go to the last registered blocking panel, or to the current tab
				// when none is open.
				mouseBlockingPanels[mouseBlockingPanels.Count-1].PlayerInteract();
			}
		}
		// A Control press requests the god menu only when nothing blocks; the release confirms it
		// only when it is the first registered blocking panel.
		if(Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)) {
			if(mouseBlockingPanels.Count == 0) {
				EventManager.AddEvent(new GodMenuShortcutEvent(GameManager.player, true));
			}
		}
		if(Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.RightControl)) {
			if(mouseBlockingPanels.Count > 0) {
				if(mouseBlockingPanels[0] as GodMenuPanel != null) {
					((GodMenuPanel)mouseBlockingPanels[0]).PlayerInteract();
				}
			}
		}
	}
	
	/// <summary>
	/// Creates the tab stack with the inventory panel as its first tab, and places it and the
	/// player info panel at fixed world positions, the info panel at a lower z than the stack.
	/// </summary>
	private void SetupPanels() {
		panelStack = TabbedPanelStack.CreateNew();
		panelStack.transform.position = new Vector3(20.066668f, 0f, -1f);
		panelStack.AddPanel(PlayerInventoryPanel.CreateNew(GameManager.player, true), true);
		infoPanel = PlayerInfoPanel.CreateNew(this, GameManager.player);
		infoPanel.RefreshPanel();
		infoPanel.Visible = true;
		infoPanel.transform.position = new Vector3(20.066668f,10f,-2.5f);
		
		VolumeStatusPanel volPanel = VolumeStatusPanel.CreateNew();
	}
	
	public void AddMessageToQueue(string _message) {
		messageQueue.Enqueue(_message);
	}
	
	/// <summary>
	/// Must only be called with a non-empty queue, since Dequeue throws otherwise. The empty
	/// MouseOverGridEvent clears hover state under the new panel.
	/// </summary>
	public void ShowCurrentMessage() {
		messagePanel = MessagePanel.CreateNew(messageQueue.Dequeue());
		messagePanel.RefreshPanel();
		messagePanel.Visible = true;
		EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
	}
	
	/// <summary>
	/// Duplicates are ignored, so a panel holds one place in the order; both register and
	/// unregister restack every registered panel.
	/// </summary>
	public void RegisterPanel(InfoPanelBase _blockingPanel) {
		if(!mouseBlockingPanels.Contains(_blockingPanel))
			mouseBlockingPanels.Add(_blockingPanel);
		
		ReorderRegisteredPanels();
	}
	public void UnregisterPanel(InfoPanelBase _panel) {
		if(mouseBlockingPanels.Contains(_panel))
			mouseBlockingPanels.Remove(_panel);
		
		ReorderRegisteredPanels();
	}
	/// <summary>
	/// Walks the panels in order, giving each a lower z than the last. Starting at -5.5, each step
	/// subtracts the panel's Thickness plus 0.5, so two panels of thickness 1 sit at -5.5 and -7.0.
	/// Panels marked InvisibleWhenBlocked are hidden, then the topmost is shown again.
	/// </summary>
	private void ReorderRegisteredPanels() {
		float tempZ = -5.5f;
		foreach (InfoPanelBase panel in mouseBlockingPanels) {
			panel.transform.position = new Vector3(panel.transform.position.x,panel.transform.position.y,tempZ);
			tempZ -= panel.Thickness + 0.5f;
			if(panel.InvisibleWhenBlocked)
				panel.Visible = false;
		}
		
		if(mouseBlockingPanels.Count > 0) {
			// The cover is rebuilt on every restack while any panel is registered, and destroyed
			// once none remain.
			if(fadeOn) {
				fadeCover.Destroy();
				fadeOn = false;
			}
			if(!fadeOn) {
				fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog",20, 20, 40f, 20f);
				fadeCover.SetColor(new Color(1f, 1f, 1f, 0.3f));
				fadeCover.gameObject.AddComponent(typeof(BoxCollider));
				fadeOn = true;
			}
			// Placed 0.5 behind the topmost panel, so with the top at -7.0 the cover sits at -6.5,
			// between the top panel and every panel below it.
			fadeCover.transform.position = new Vector3(-6f, 0f, mouseBlockingPanels[mouseBlockingPanels.Count-1].transform.position.z + 0.5f);
			if(mouseBlockingPanels[mouseBlockingPanels.Count-1].InvisibleWhenBlocked)
				mouseBlockingPanels[mouseBlockingPanels.Count-1].Visible = true;
		}
		else if(fadeOn) {
			fadeCover.Destroy();
			fadeOn = false;
		}
	}
	
	/// <summary>
	/// Only acts while a cover exists, which implies at least one blocking panel. It swaps the
	/// cover for the given sprite at the given x and y, using the same depth rule.
	/// </summary>
	public void SetCustomFade(SpriteBase _customSprite, float _x, float _y) {
		if(fadeOn) {
			fadeCover.Destroy();
			fadeCover = _customSprite;
			fadeCover.SetColor(new Color(1f, 1f, 1f, 0.3f));
			fadeCover.gameObject.AddComponent(typeof(BoxCollider));
			fadeCover.transform.position = new Vector3(_x, _y, mouseBlockingPanels[mouseBlockingPanels.Count-1].transform.position.z + 0.5f);
		}
	}
	
	public void AddInterfaceAnchor(InterfaceAnchor _anchor) {
		// An anchor is added only if neither it nor its name is already present, so the first
		// anchor with a given name keeps it.
		if(!anchorList.ContainsValue(_anchor) && !anchorList.ContainsKey(_anchor.Name)) {
			anchorList.Add(_anchor.Name, _anchor);
		}
	}
	/// <summary>
	/// Removes by the anchor's Name, and only when the anchor itself is stored.
	/// </summary>
	public void RemoveInterfaceAnchor(InterfaceAnchor _anchor) {
		if(anchorList.ContainsValue(_anchor)) {
			anchorList.Remove(_anchor.Name);
		}
	}
	/// <summary>
	/// Uses the same cell formula as Update but computes it on demand, so it stays current while
	/// input is blocked and MouseGridX and MouseGridY are frozen.
	/// </summary>
	public GridPos GetCurrentMouseGridPos() {
		Vector3 mouseLocation = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
		int x = (int)Math.Floor(mouseLocation.x - GameManager.gridManager.CurrentGrid.transform.position.x);
		int y = (int)Math.Floor(mouseLocation.y - GameManager.gridManager.CurrentGrid.transform.position.y);
		
		return new GridPos(x,y);
	}
	
	//getters
	public InterfaceAnchor GetInterfaceAnchor(string _name) {
		// An unknown name yields null rather than an exception.
		if(anchorList.ContainsKey(_name))
			return anchorList[_name];
		else
			return null;
	}
}
