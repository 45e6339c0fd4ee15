/*
 * Defines two popup panels. The menu is built by CreateNew, which fills in its children, lays them
 * out and registers it as a popup. RefreshPanel rebinds the mode-dependent buttons and restacks
 * every child upward from the retire button, so it needs PopulatePanel to have run first. The
 * message panel shows one string over a paper background sized to the text, with an OK button that
 * closes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MenuPanel : InfoPanelBase
{
	/// <summary>
	/// These children are created in PopulatePanel, and RefreshPanel assumes all of them exist.
	/// </summary>
	public TextMeshBase menuText;
	public TextMeshBase lblVolume;

	public TextButton btnFullscreen;
	public TextButton btnRetire;
	public TextButton btnBackToGame;
	public TextButton btnSettings;
	public TextButton btnRestart;
	public TextButton btnDragMode;

	public SlideSelector volumeSelect;

	/// <summary>
	/// When true, RefreshPanel offers surrender and restart instead of logout.
	/// </summary>
	public bool inGame;

	public MenuPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel is never removed automatically; the close-panel events bound to its buttons
		// dismiss it.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static MenuPanel CreateNew(bool _inGame)
	{
		GameObject gameObject = new GameObject();
		// The panel is a component on a new GameObject, so it is created through AddComponent
		// rather than new.
		MenuPanel ret = (MenuPanel)gameObject.AddComponent(typeof(MenuPanel));
		// This must be set before RefreshPanel, which reads it.
		ret.inGame = _inGame;
		ret.PopulatePanel();
		ret.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ret));

		return ret;
	}

	protected override void PopulatePanel()
	{
		// This is a first position; RefreshPanel recentres the panel after sizing the background.
		this.transform.position = new Vector3(5.5f, 5f, -10f);

		menuText = TextMeshBase.CreateNew();
		menuText.Text = TextManager.getTextManager().GetText("System_Menu");
		this.AddChild(menuText);

		// Retire and restart get no events here; RefreshPanel binds them according to inGame.
		btnRetire = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("System_Retire"));
		this.AddChild(btnRetire);

		btnRestart = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("System_RestartRun"));
		this.AddChild(btnRestart);

		lblVolume = TextMeshBase.CreateNew("fonts/Arial 28");
		lblVolume.Text = "Volume";
		AddChild(lblVolume);

		// Each slider key maps to a volume-set event and its argument. Key n sets n/10, so "3"
		// fires with 0.3.
		Dictionary<string, System.Collections.Generic.KeyValuePair<System.Type,object[]>> options = new Dictionary<string, System.Collections.Generic.KeyValuePair<System.Type,object[]>>();
		options.Add("0",new System.Collections.Generic.KeyValuePair<System.Type, object[]>( typeof(VolumeSetEvent), new object[] { 0.0f }));
		options.Add("1",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.1f }));
		options.Add("2",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.2f }));
		options.Add("3",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.3f }));
		options.Add("4",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.4f }));
		options.Add("5",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.5f }));
		options.Add("6",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.6f }));
		options.Add("7",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.7f }));
		options.Add("8",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.8f }));
		options.Add("9",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 0.9f }));
		options.Add("10",new System.Collections.Generic.KeyValuePair<System.Type,object[]>( typeof(VolumeSetEvent), new object[] { 1f }));

		// Master volume times ten picks the starting key, so 0.5 gives "5". The string must equal
		// a key exactly.
		string volume = (InfoCarrier.GetInfoCarrier().VolumeMaster*10).ToString();
		volumeSelect = SlideSelector.CreateNew(options, volume, 5f, true);
		AddChild(volumeSelect);

		// The label and events set here are replaced in RefreshPanel from the stored drag mode.
		btnDragMode = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_DragUICross"));
		AddChild(btnDragMode);

		btnFullscreen = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("System_Fullscreen"));
		AddChild(btnFullscreen);
		// Both events are bound to the same release: toggle fullscreen, then close the menu.
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(FullscreenToggleEvent), new object[0]);
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });

		btnBackToGame = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("System_BackToGame"));
		AddChild(btnBackToGame);
		// Back-to-game only closes this panel.
		btnBackToGame.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });



	}

	/// <summary>
	/// Does nothing, so the generic interact action has no effect on this menu.
	/// </summary>
	public override void PlayerInteract()
	{
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Events are cleared first so that repeated refreshes don't stack duplicate toggles.
		btnDragMode.ClearAllEvents();
		// These are two separate ifs, not if-else. If the mode is neither value, the button gets
		// no toggle, only the refresh event.
		if ( InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Cross )
		{
			btnDragMode.Text = TextManager.getTextManager().GetText("System_DragUICross");
			btnDragMode.AddEvent(MouseEventType.mouseRelease, typeof(ToggleDragModeEvent), new object[] { DragModeEnum.Clockwise });
		}
		if ( InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Clockwise)
		{
			btnDragMode.Text = TextManager.getTextManager().GetText("System_DragUIClockwise");
			btnDragMode.AddEvent(MouseEventType.mouseRelease, typeof(ToggleDragModeEvent), new object[] { DragModeEnum.Cross });
		}
		// The refresh event is added after the toggle, so the button label is rebuilt from the
		// mode that the toggle has just set.
		btnDragMode.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });

		// Retire anchors the bottom of the column, and every other child is placed relative to the
		// one below it.
		btnRetire.transform.localPosition = new Vector3(1f,1f, -1f);

		// Both buttons are cleared before rebinding, so each refresh binds only the actions of the
		// current case.
		btnRestart.ClearAllEvents();
		btnRetire.ClearAllEvents();
		if ( inGame )
		{
			btnRetire.Text = TextManager.getTextManager().GetText("System_Surrender");
			
			// In the three tutorial dungeons, surrender and restart only show a refusal message
			// unless the puzzle flag is set. With the flag set they behave as in any other run.
			if ( GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeonLiveFire) ||
			    GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon01) ||
			    GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon02) )
			{
				if ( !InfoCarrier.GetInfoCarrier().IsPuzzleDungeon )
				{
					btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderDeny" ) });
					btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), new object[] { TextManager.getTextManager().GetText("System_SurrenderDeny" ) });
				}
				else
				{
					// Surrender asks for confirmation before firing the death-exit event with no
					// arguments.
					btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent),new object[] { TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0] } );
					// Restart fires directly, without confirmation, with the arguments true and
					// false.
					btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), new object[] { true, false } );
				}
			}
			else
			{
				btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent),new object[] { TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0] } );
				btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), new object[] { true, false } );
			}

			// Restart sits one retire height plus 0.5 above retire. If that height is 1, it lands
			// at y 2.5.
			btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0f,btnRetire.Height + 0.5f,0f);
		}
		else
		{
			btnRetire.Text = TextManager.getTextManager().GetText("System_Logout");
			btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(LogoutGameEvent), new object[0]);
			// Outside a run, restart keeps retire's x and y and is only pushed 3 along z. The
			// slider therefore still stacks from retire's height.
			btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0,0,3);

		}

		// Each following child sits above the previous one by that child's height plus a gap,
		// building the column upward.
		volumeSelect.transform.localPosition = new Vector3(btnRestart.transform.localPosition.x, btnRestart.transform.localPosition.y+ 0.5f + btnRestart.Height, -1f);

		// The label offset adds the slider's height, the label's own height and 0.1.
		lblVolume.transform.localPosition =  volumeSelect.transform.localPosition + new Vector3(0, 0.1f + volumeSelect.Height + lblVolume.Height, 0);

		btnFullscreen.transform.localPosition =  lblVolume.transform.localPosition + new Vector3(0,0.5f,0);

		btnDragMode.transform.localPosition = btnFullscreen.transform.localPosition + new Vector3(0f,btnFullscreen.Height + 0.5f,0f);
		btnBackToGame.transform.localPosition = btnDragMode.transform.localPosition + new Vector3(0f,btnDragMode.Height+0.5f,0f);
		menuText.transform.localPosition = btnBackToGame.transform.localPosition + new Vector3(0f,0.5f+btnBackToGame.Height + menuText.Height,0f);

		// The label names the mode the button switches to, so fullscreen offers windowed.
		if ( Screen.fullScreen )
		{
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Windowed");
		}
		else
		{
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Fullscreen");
		}

		// Background height comes from the title's final y plus 1, so this must come after every
		// position is set.
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0,0,32*4,32*4), 7f, menuText.transform.localPosition.y+1f);
		// This centres the panel on (10, 10) using the size set by the background. A width of 7
		// gives x 6.5.
		transform.position = new Vector3(10f - Width/2f, 10f-Height/2f, transform.position.z);
		Visible = true;

	}
}


/// <summary>
/// Popup that shows one message with an OK button; the text and size are applied in RefreshPanel.
/// </summary>
public class MessagePanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public ButtonBase okButton;

	/// <summary>
	/// CreateNew sets this before the panel is filled, and RefreshPanel copies it into the text.
	/// </summary>
	public string message;

	public int width;

	public MessagePanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel stays until its OK button's close event or PlayerInteract dismisses it.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static MessagePanel CreateNew(string _message)
	{
		GameObject gameObject = new GameObject();
		MessagePanel ret = (MessagePanel)gameObject.AddComponent(typeof(MessagePanel));
		ret.message = _message;
		ret.PopulatePanel();
		ret.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ret));

		return ret;
	}

	protected override void PopulatePanel()
	{
		this.transform.position = new Vector3(5.5f, 5f, -15f);

		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(msgText);
		float width = 0.55f;
		msgText.transform.localPosition = new Vector3(width,0.45f,-2f);

		okButton = PaperTextButton.CreateNew(3,1,TextManager.getTextManager().GetText("System_Button_OK"), 0);
		AddChild(okButton);
		// These positions are provisional; RefreshPanel moves both after measuring the text.
		okButton.transform.localPosition = new Vector3(8, 6.5f, -2f);
		okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this } );
	}
	
	/// <summary>
	/// Lets the generic interact action press OK, but only while the button is enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		if ( okButton.ButtonEnabled )
		{
			okButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();


		msgText.Text = message;
		// Width is at least the OK button's width plus 1. With a 3-wide button, text 2.5 wide
		// gives 4, while text 6 wide stays 6.
		float width = msgText.Width;
		if ( msgText.Width < okButton.Width+1f)
		{
			width = okButton.Width+1f;
		}
		// The paper is 0.9 wider than that width and 2 taller than the text.
		SpriteBase smallPaper = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(width + 0.9f, msgText.Height + 2f, 0);
		SetBackground(smallPaper);

		// Recentres vertically on y 10 for the new height; x stays at 5.5.
		this.transform.position = new Vector3(5.5f, 10f - this.Height/2f, this.transform.position.z);
		// The text is placed from the paper's height. With text 1 high on a 3-high paper, y is 1 +
		// 1 + 0.5 = 2.5.
		msgText.transform.localPosition = new Vector3(0.4f,msgText.Height+(backGround.Height-msgText.Height)/2f+0.5f,-1f);

		// OK sits 4 in from the right edge and 0.3 up, so it follows the panel width.
		okButton.transform.localPosition = new Vector3(Width-4, 0.3f, -2f);

	}
}
