/*
 * Builds the codex menu used both during a dungeon run and outside one: a header, a column of
 * paper buttons for returning to play, display mode, screen scale, settings, retire or logout,
 * cloud sync and quitting, plus a settings header. CreateNew sets the context flag, width and
 * parent before PopulatePanel runs, because several button handlers capture the parent panel as an
 * event argument when they are added. PopulatePanel creates every control once and attaches the
 * handlers that never change. RefreshPanel then positions the controls and rewires the handlers
 * that depend on whether a run is in progress or the window is fullscreen. Buttons are wired by
 * event type plus an argument array rather than by direct calls.
 */
using UnityEngine;

public class CodexMenuPanel : CodexBasePanel
{

	public TextMeshBase lblMenu;
	public TextMeshBase lblSettings;

	public PaperTextButton btnFullscreen;
	public PaperTextButton btn1x, btn1_5x, btn2x;

	public PaperTextButton btnSettings;
	public PaperTextButton btnRetire;
	public PaperTextButton btnBackToGame;
	public PaperTextButton btnSync;
	public PaperTextButton btnRestart;
	public PaperTextButton btnQuit;

	/// <summary>
	/// Panel closed by Back to Game, Fullscreen and, outside a run, Cloud Sync. Its value is copied
	/// into argument arrays when those handlers are added, so Back to Game and Fullscreen keep
	/// whatever it held at PopulatePanel time.
	/// </summary>
	public InfoPanelBase myParent;

	/// <summary>
	/// Chooses between the run layout in RefreshPanel (Surrender, Restart, Sync disabled) and the
	/// kingdom layout (Logout, Sync enabled).
	/// </summary>
	public bool inGame = false;

	public static CodexMenuPanel CreateNew(bool _inGame, float _width, InfoPanelBase _parent)
	{
		GameObject holdingObject = new GameObject();
		CodexMenuPanel panel = (CodexMenuPanel)holdingObject.AddComponent(typeof(CodexMenuPanel));

		panel.inGame = _inGame;
		panel.Width = _width;
		panel.myParent = _parent;

		// PopulatePanel must come before RefreshPanel, because RefreshPanel reads the sizes of the
		// controls that PopulatePanel creates.
		panel.PopulatePanel();
        panel.RefreshPanel();

        return panel;
	}

    protected override void PopulatePanel()
    {
        Color normalisedMaroon = new Color(0.24f, 0.12f, 0f);

        lblMenu = TextMeshBase.CreateNew("fonts/DDcalli_32");
        this.AddChild(lblMenu);
        lblMenu.Text = textManager.GetText("Codex_Header_Menu");
        lblMenu.DefaultColor = normalisedMaroon;

		btnQuit = PaperTextButton.CreateNew(6f, 1f, "Exit Game");
		this.AddChild(btnQuit);
		// The confirm event receives the prompt, the event type to raise on confirmation, and that
		// event's empty argument array. The prompt embeds the profile name as it is when the panel
		// is populated.
		btnQuit.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), 
							new object[] { "Really leave The Kingdom of " + InfoCarrier.GetInfoCarrier().ProfileName + "?\nHow will it survive without your precious administrations?!", typeof(QuitGameEvent), new object[0] });
        
		// Sync, Retire and Restart get no handlers here. RefreshPanel adds theirs because they
		// change with inGame.
		btnSync = PaperTextButton.CreateNew(6f, 1f, "Cloud Sync");
		this.AddChild(btnSync);

		btnRetire = PaperTextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("System_Retire"));
		this.AddChild(btnRetire);

		btnRestart = PaperTextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("System_RestartRun"));
		this.AddChild(btnRestart);

		btnSettings = PaperTextButton.CreateNew(6f, 1f, "Settings");
		this.AddChild(btnSettings);
		btnSettings.AddEvent(MouseEventType.mouseRelease, typeof(UIOpenSettingsPanel));

		btnFullscreen = PaperTextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("System_Fullscreen"));
		this.AddChild(btnFullscreen);
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(FullscreenToggleEvent));
		// Both handlers fire on the same release in registration order: first the screen mode is
		// toggled, then the parent menu is closed.
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { myParent });

		// The three scale buttons are narrower and share one row. Each sends ScreenScaleEvent with
		// its factor: 1, 1.5 or 2.
		btn1x = PaperTextButton.CreateNew(1.8f, 1f, "1x", 2, "fonts/DDcalli_15");
		this.AddChild(btn1x);
		btn1x.AddEvent(MouseEventType.mouseRelease, typeof(ScreenScaleEvent), new object[] { 1f });

		btn1_5x = PaperTextButton.CreateNew(2f, 1f, "1.5x", 3, "fonts/DDcalli_15");
		this.AddChild(btn1_5x);
		btn1_5x.AddEvent(MouseEventType.mouseRelease, typeof(ScreenScaleEvent), new object[] { 1.5f });

		btn2x = PaperTextButton.CreateNew(1.8f, 1f, "2x", 4, "fonts/DDcalli_15");
		this.AddChild(btn2x);
		btn2x.AddEvent(MouseEventType.mouseRelease, typeof(ScreenScaleEvent), new object[] { 2f });

		btnBackToGame = PaperTextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("System_BackToGame"));
		this.AddChild(btnBackToGame);
		btnBackToGame.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] {myParent});

        lblSettings = TextMeshBase.CreateNew("fonts/DDcalli_32");
        this.AddChild(lblSettings);
		lblSettings.Text = textManager.GetText("Codex_Header_Settings");
        lblSettings.DefaultColor = normalisedMaroon;
    }
		
	public override void PlayerInteract()
	{

	}
		
	/// <summary>
	/// Lays the buttons out top-down from the header and then wires the context-dependent handlers.
	/// Retire and Restart are cleared before their handlers are added, so each call leaves a
	/// single set of handlers.
	/// </summary>
	public override void RefreshPanel()
	{
        Height = 15f;
		base.RefreshPanel();

        // Every full-width button shares one left edge that centres a 6-unit button. For a width
        // of 10 the offset is 5 - 3 = 2.
        float xOffset = Width/2f - btnRetire.Width/2f;

        lblMenu.transform.localPosition = new Vector3(Width / 2f - lblMenu.Width / 2f, Height, -0.1f);

        // Each row is placed from the row above it, so reordering these lines changes the layout.
        // The order is Back to Game, Fullscreen, the scale row, Settings, Retire, Sync and Quit,
        // separated by 0.5, except that the scale row has no gap under Fullscreen.
        btnBackToGame.transform.localPosition = new Vector3(xOffset, lblMenu.transform.localPosition.y - lblMenu.Height - btnBackToGame.Height - 0.5f, -0.1f);
		btnFullscreen.transform.localPosition = new Vector3(xOffset, btnBackToGame.transform.localPosition.y - 0.5f - btnFullscreen.Height, -0.1f);
		btn1x.transform.localPosition = new Vector3(xOffset, btnFullscreen.transform.localPosition.y - btn1x.Height, -0.1f);
		// 1.5x and 2x follow 1x with 0.2 gaps. With widths of 1.8 and 2, 1.5x starts 2.0 to the
		// right of 1x, and 2x starts 2.2 to the right of 1.5x.
		btn1_5x.transform.localPosition = new Vector3(btn1x.transform.localPosition.x + btn1x.Width + 0.2f, btn1x.transform.localPosition.y, -0.1f);
		btn2x.transform.localPosition = new Vector3(btn1_5x.transform.localPosition.x + btn1_5x.Width + 0.2f, btn1x.transform.localPosition.y, -0.1f);
		btnSettings.transform.localPosition = new Vector3(xOffset, btn1x.transform.localPosition.y - 0.5f -btnSettings.Height, -0.1f);
		// Rows from Retire down use z -1 instead of -0.1.
		btnRetire.transform.localPosition = new Vector3(xOffset, btnSettings.transform.localPosition.y - 0.5f - btnRetire.Height, -1f);
        btnSync.transform.localPosition = new Vector3(xOffset, btnRetire.transform.localPosition.y - 0.5f - btnSync.Height, -1f);
        btnQuit.transform.localPosition = new Vector3(xOffset, btnSync.transform.localPosition.y - 0.5f - btnQuit.Height, -1f);

        btnRetire.ClearAllEvents();
        btnRestart.ClearAllEvents();

        if (inGame)
        {
            btnSync.ButtonEnabled = false;
            // In a run Sync is disabled and moved 50 units left here. The shift after the branch
            // moves it a further 50, so it ends 100 units left in total.
            btnSync.transform.localPosition = new Vector3(btnSync.transform.localPosition.x - 50, btnSync.transform.localPosition.y, btnSync.transform.localPosition.z);
            btnRetire.Text = TextManager.getTextManager().GetText("System_Surrender");
            // The three tutorial types are matched by exact runtime type, so subclasses of them
            // take the normal branch.
            if (GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeonLiveFire) ||
                GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon01) ||
                GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon02))
            {
                // A tutorial that is not a puzzle dungeon makes both buttons only show the
                // surrender-denied message. A puzzle-dungeon tutorial gets the usual
                // confirm-then-exit Surrender and the restart event.
                if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
                {
                    btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderDeny") });
                    btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderDeny") });
                }
                else
                {
                    btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0] });
                    btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), new object[] { true, false });
                }
            }
            else
            {
                btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0] });
                btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), new object[] { true, false });
            }
            // Restart takes the row under Retire that Sync was given, since both buttons are 1
            // unit high and use the same arithmetic.
            btnRestart.transform.localPosition = new Vector3(xOffset, btnRetire.transform.localPosition.y - 0.5f - btnRestart.Height, -1f);
        }
        else
        {
            // Sync, like Retire and Restart, is cleared before its handlers are added, so repeated
            // refreshes do not stack sync handlers. The handlers run in order: close the menu, allow save failures
            // to report, save, and then log in if offline.
            btnSync.ClearAllEvents();
            btnSync.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), new object[] { myParent });
            btnSync.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[] { false });
            btnSync.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomEvent), new object[] { InfoCarrier.GetInfoCarrier().ProfileName, GetType() });

            if (!InfoCarrier.GetInfoCarrier().TestOnline)
            {
                btnSync.AddEvent(MouseEventType.mouseClick, typeof(LoginAttemptEvent), new object[] { string.Empty, string.Empty, true, true });
            }

            btnRetire.Text = TextManager.getTextManager().GetText("System_Logout");
            btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(LogoutGameEvent));
            // Outside a run Restart has no handlers and is stacked on Retire's x and y, 3 units
            // further along z.
            btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0, 0, 3f);
        }

        // This shift applies in both contexts, so outside a run Sync ends 50 units left of the
        // column.
        btnSync.transform.localPosition = new Vector3(btnSync.transform.localPosition.x - 50, btnSync.transform.localPosition.y, btnSync.transform.localPosition.z);
        
        // Screen.fullScreen is read at refresh time. In fullscreen the scale buttons are disabled
        // and the Fullscreen button shows the windowed text.
        if (Screen.fullScreen)
		{
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Windowed");
			btn1x.ButtonEnabled = false;
            btn1_5x.ButtonEnabled = false;
            btn2x.ButtonEnabled = false;
		}
		else
		{
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Fullscreen");
			btn1x.ButtonEnabled = true;
            btn1_5x.ButtonEnabled = true;
            btn2x.ButtonEnabled = true;
		}

		ClearBackground();
	}
}
