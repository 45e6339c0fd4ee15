/*
 * Builds and runs the start-up splash panel. One instance holds several groups of controls: the
 * entry and profile boxes, the profile chooser, the new-profile box, the login-choice buttons and
 * the login form. It shows the group, or pair of groups, that the current mode asks for.
 * PopulatePanel creates every sprite, label and button once and parks the switchable groups at
 * (-30, -30), away from the backdrop. RefreshPanel parks them all again, moves the group for the
 * current mode into view, and may fall through to another mode in the same call. OnGUI draws Unity
 * immediate-mode text fields over the visible group and rebinds the submit buttons to the typed
 * text every frame.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Meant to exist once at a time: CreateNew returns panelInstance while it is set, and Destroy
/// clears it. Buttons do not call methods here; they queue event types with arguments, so mode
/// changes arrive from outside through Mode followed by RefreshPanel.
/// </summary>
public class SplashPanel : InfoPanelBase {
	
	/// <summary>
	/// Covers the whole panel area, panelResEmu by 20 units. RefreshPanel strips its events on
	/// every call, so it never keeps handlers across refreshes.
	/// </summary>
	protected GhostButton bgButton;
	
	public bool coverable;
	
	/// <summary>
	/// Chooses which group RefreshPanel places on screen and which fields OnGUI draws. Setting it
	/// through Mode changes nothing visible until RefreshPanel runs. RefreshPanel itself may
	/// rewrite it: profile_choose becomes profile_create, and login_choice becomes login.
	/// </summary>
	protected splashScreenMode mode = splashScreenMode.entry;
	
	protected bool steamConnFound = false;
	protected bool steamSayConnected = false;
	protected float steamConnTimer = 0.2f;
	
	protected int steamTickCounter = 0;
	protected int steamNumRetry = 0;
	
	protected SpriteBase entryBG;
	protected SpriteBase profileBG;
	protected SpriteBase ostBG;
	protected PaperTextButton changeProfileButton;
	protected PaperTextButton entryLogButton;
	protected PaperTextButton entryPlayButton;
	protected PaperTextButton buttonOST;
	protected TextMeshBase entryLoginStatus;
	protected TextMeshBase entryProfileName;
	protected TextMeshBase entryLoginLabel;
	protected TextMeshBase entryProfileLabel;
	
	protected SpriteBase steamConnBG;
	protected TextMeshBase steamConnText;
	
	/// <summary>
	/// Must be assigned through ProfileNames before a refresh in profile_choose or profile_create
	/// mode. The first iterates the list and the second reads Count, so a null list throws in
	/// either mode. removeProfileListing edits this same list in place.
	/// </summary>
	protected List<string> profileNames;
	protected SpriteBase profileListBG;
	protected List<PaperTextButton> profileButtons;
	protected TextMeshBase profileLabel;
	protected PaperTextButton profileLoadButton;
	protected PaperTextButton profileCancelButton;
	protected ScrollingGroup profileScrollGroup;
	
	protected PaperTextButton newProfileButton;
	protected PaperTextButton newProfileCancelButton;
	protected PaperTextButton newProfileLoginButton;
	protected SpriteBase newProfileBG;
	protected TextMeshBase newProfileLabel;
	protected TextMeshBase newProfileError;
	protected TextMeshBase newProfileLoginSeperator;
	/// <summary>
	/// Holds the text typed into the new-profile field. GUI.TextField returns the edited string
	/// each frame, so the value has to be stored here to survive to the next OnGUI call.
	/// </summary>
	protected string newProfileName = string.Empty;
	
	/// <summary>
	/// Write-only hook for showing a message under the new-profile buttons. OnGUI clears the
	/// message when Return submits a name.
	/// </summary>
	public string NewProfileErrorText { set { newProfileError.Text = value; } }
	
	protected PaperTextButton loginButton;
	protected PaperTextButton loginCancelButton;
	protected SpriteBase loginBGBG;
	protected SpriteBase loginErrorBG;
	protected TextMeshBase loginUserLabel;
	protected TextMeshBase loginPasswordLabel;
	protected TextMeshBase loginError;
	/// <summary>
	/// Both values persist across OnGUI frames in the same way as newProfileName. The password
	/// stays as typed here and is only passed through md5.MD5 when it is bound to a login event.
	/// </summary>
	protected string username = string.Empty;
	protected string password = string.Empty;
	
	/// <summary>
	/// An empty string hides the paper backing behind the error text, and any other text shows it.
	/// RefreshPanel resets the pair the same way on every call.
	/// </summary>
	public string LoginErrorText {
		set {
			loginError.Text = value;
			loginErrorBG.Visible = value != string.Empty;
		}
	}
	
	protected PaperTextButton logChoiceHaveAccountButton;
	protected PaperTextButton logChoiceLinkAccountButton;
	
	/// <summary>
	/// Set only by CreateNew and cleared in Destroy. While it is non-null, CreateNew returns the
	/// existing panel without populating or refreshing it again.
	/// </summary>
	protected static SplashPanel panelInstance = null;
	public static SplashPanel PanelInstance { get { return panelInstance; } }
	
	public splashScreenMode Mode {
		get { return mode; }
		set { mode = value; }
	}
	
	public List<string> ProfileNames {
		get { return profileNames; }
		set { profileNames = value; }
	}
	
	protected override void SetupDDGameObject () {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;	
	}
	
	/// <summary>
	/// PopulatePanel must run before RefreshPanel, because the refresh moves and edits controls
	/// that only exist once population has run. The popup-registration event is queued before the
	/// static reference is stored.
	/// </summary>
	public static SplashPanel CreateNew () {
		if(panelInstance == null) {
			GameObject SplashPanelObject = new GameObject();
			SplashPanel script = (SplashPanel)SplashPanelObject.AddComponent(typeof(SplashPanel));
			
			script.PopulatePanel();
			script.RefreshPanel();
			
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(script));
			
			panelInstance = script;
		}
		return panelInstance;
	}
	
	protected override void PopulatePanel () {
		SpriteBase file;
		
		// Dark brown, (0.24, 0.12, 0) in RGB, used for status text, profile name and separator,
		// against the default font colour of headers.
		Color darkText = new Color(0.24f, 0.12f, 0f);
		
		float panelResEmu;
		
		// 26.667 is 800 / 30 and 20 is 600 / 30, so the 800 by 600 backdrop maps to 30 pixels per
		// world unit. OnGUI relies on the same factor 30 and the 800 / 600 reference size when it
		// converts world positions to screen pixels.
		panelResEmu = 26f + (2f/3f);
		
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/SplashScreen", 800, 600, panelResEmu, 20f));
		// The panel sits at world z -8. Child offsets below are local, and the more negative z
		// values put buttons in front of their boxes.
		this.transform.position = new Vector3(0, 0, -8);
		
		bgButton = GhostButton.CreateNew(panelResEmu, 20f);
		AddChild(bgButton);
		bgButton.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		file = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/SplashScreen",
			new Vector4(636, 805, 1023, 1023), 12.9f, 7.266667f
		);
		AddChild(file);
		file.transform.localPosition = new Vector3(13.76667f, 10.73333f + 2, 0);
		
		// Every box in this panel uses this same source rectangle and the same 12, 12, 26, 26
		// border values, stretched to the size given. Only the width and height differ.
		entryBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54), 
			8f, 2f,
			12,12,26,26
		);
		AddChild(entryBG);
		
		entryLogButton = PaperTextButton.CreateNew(7.5f, 1f, "Log in", 2, "fonts/DDCalli_18");
		entryBG.AddChild(entryLogButton);
		// Centred horizontally in its box: (8 / 2) - (7.5 / 2) puts the left edge at 0.25.
		entryLogButton.transform.localPosition = new Vector3(
			entryBG.Width / 2 - entryLogButton.Width / 2,
			0.2f,
			-0.2f
		);
		
		entryLoginLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryBG.AddChild(entryLoginLabel);
		entryLoginLabel.Text = textManager.GetText("splash_header_username");
		entryLoginLabel.transform.localPosition = new Vector3(0.4f, entryBG.Height - 0.2f, -0.1f);
		
		entryLoginStatus = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryLoginStatus.DefaultColor = darkText;
		entryBG.AddChild(entryLoginStatus);
		entryLoginStatus.Text = textManager.GetText("splash_loading");
		// Raised by its own height from 0.2, which places it just above the bottom edge of the
		// box.
		entryLoginStatus.transform.localPosition = new Vector3(0.4f, 0.2f + entryLoginStatus.Height, -0.1f);
		
		// The paper backing is 0.5 wider than the 8-unit box and offset by -0.25, so it sticks out
		// by 0.25 on each side. Its z of 0.05 puts it behind the box.
		file = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 2.75f);
		entryBG.AddChild(file);
		file.transform.localPosition = new Vector3(-0.25f, -0.5f, 0.05f);
		
		// Profile panel
		profileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54), 
			8f, 1.8f,
			12,12,26,26
		);
		AddChild(profileBG);
		
		buttonOST = PaperTextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_SoundTrack"), 2, "fonts/DDCalli_18");
		profileBG.AddChild(buttonOST);
		
		
		file = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
			new Vector4(175f, 603f, 263f, 653f), 2.9333333f, 1.6666666f);
		buttonOST.AddChild(file);
		file.transform.localPosition = new Vector3(
			buttonOST.Width - file.Width + 0.2f,
			buttonOST.Height - file.Height + 0.475f, -1f
		);
		
		file = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
			new Vector4(76f, 603f, 172f, 628f), 3.2f, 0.8333333f);
		buttonOST.AddChild(file);
		file.transform.localPosition = new Vector3(0.2f, -0.275f, -0.01f);
		
		// Sits above the top edge of profileBG. The button starts disabled and nothing shown here
		// enables it.
		buttonOST.transform.localPosition = new Vector3(0.5f, profileBG.Height + 0.9666666f, -4f);
		buttonOST.AddEvent(MouseEventType.mouseRelease, typeof(FindSoundTrackEvent));
		buttonOST.ButtonEnabled = false;
		
		changeProfileButton = PaperTextButton.CreateNew(2f, 1f, textManager.GetText("splash_edit"), 2, "fonts/DDCalli_18");
		profileBG.AddChild(changeProfileButton);
		changeProfileButton.transform.localPosition = new Vector3(
			profileBG.Width - changeProfileButton.Width - 0.4f,
			0.2f,
			-0.2f
		);
		changeProfileButton.AddEvent(MouseEventType.mouseClick, typeof(UILoadProfilePanelEvent));
		
		entryProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		profileBG.AddChild(entryProfileLabel);
		entryProfileLabel.Text = textManager.GetText("splash_header_profile");
		entryProfileLabel.transform.localPosition = new Vector3(0.4f, profileBG.Height - 0.2f, -0.1f);
		
		entryProfileName = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryProfileName.DefaultColor = darkText;
		profileBG.AddChild(entryProfileName);
		entryProfileName.Text = textManager.GetText("splash_loading");
		entryProfileName.transform.localPosition = new Vector3(0.4f, 0.2f + entryProfileName.Height, -0.1f);
		
		entryPlayButton = PaperTextButton.CreateNew(7f, 1.5f, textManager.GetText("splash_button_play"), 3);
		profileBG.AddChild(entryPlayButton);
		// Centred horizontally and hung entirely below profileBG, since its y is minus its own
		// height.
		entryPlayButton.transform.localPosition = new Vector3(profileBG.Width / 2 - entryPlayButton.Width / 2, -entryPlayButton.Height -0f, -0.3f);
		entryPlayButton.AddEvent(MouseEventType.mouseRelease, typeof(UIInitiateNewKingdom));
		// On release the play button queues both the new-kingdom event and a close event for this
		// panel.
		entryPlayButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
		// Disabled at creation. RefreshPanel in entry mode re-disables it and enables it only when
		// the login or Steam check passes and the profile name is not "default".
		entryPlayButton.ButtonEnabled = false;
		entryPlayButton.Color = new Color(0.5f, 1f, 0.5f);
		
		file = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 4.25f);
		profileBG.AddChild(file);
		file.transform.localPosition = new Vector3(-0.25f, -2f, 0.05f);
		
		// profile chooser
		
		profileListBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54),
			8f, 6f,
			12,12,26,26
		);
		AddChild(profileListBG);
		
		profileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		profileListBG.AddChild(profileLabel);
		profileLabel.Text = textManager.GetText("System_ProfileChange");
		profileLabel.transform.localPosition = new Vector3(0.4f, profileListBG.Height - 0.2f, -0.1f);
		
		profileLoadButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_profile_create"), 2, "fonts/DDCalli_18");
		profileListBG.AddChild(profileLoadButton);
		profileLoadButton.transform.localPosition = new Vector3(
			0.2f, -profileLoadButton.Height, -0.2f
		);
		profileLoadButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowProfileCreatePanelEvent));
		
		profileCancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
		profileListBG.AddChild(profileCancelButton);
		profileCancelButton.transform.localPosition = new Vector3(
			profileLoadButton.transform.localPosition.x + profileLoadButton.Width + 0.5f,
			-profileCancelButton.Height, -0.2f
		);
		// Cancel returns to entry mode. This queues a mode event instead of hiding the chooser
		// directly.
		profileCancelButton.AddEvent(MouseEventType.mouseClick, typeof(UISetSplashModeEvent), splashScreenMode.entry);
		
		profileScrollGroup = ScrollingGroup.CreateNew(7.5f, 5, 5);
		profileListBG.AddChild(profileScrollGroup);
		profileScrollGroup.transform.localPosition = new Vector3(0.3f,0.2f, -0.1f);
		
		// Parked away from view like every switchable group; RefreshPanel brings it in only in
		// profile_choose.
		profileListBG.transform.localPosition = new Vector3(-30, -30, 0);
		
		file = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 8f);
		profileListBG.AddChild(file);
		file.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
		
		newProfileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54), 
			8f, 1.8f,
			12,12,26,26
		);
		AddChild(newProfileBG);
		
		newProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		newProfileBG.AddChild(newProfileLabel);
		newProfileLabel.Text = textManager.GetText("splash_header_newProfile");
		newProfileLabel.transform.localPosition = new Vector3(0.4f, newProfileBG.Height - 0.2f, -0.1f);
		
		newProfileButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_profile_create"), 3, "fonts/DDCalli_18");
		newProfileBG.AddChild(newProfileButton);
		newProfileButton.transform.localPosition = new Vector3(
			0.2f, -newProfileButton.Height, -0.3f
		);
		
		newProfileCancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
		newProfileBG.AddChild(newProfileCancelButton);
		newProfileCancelButton.transform.localPosition = new Vector3(
			newProfileButton.transform.localPosition.x + newProfileButton.Width + 0.2f,
			-newProfileCancelButton.Height, -0.3f
		);
		// Cancel goes back to the profile chooser. RefreshPanel only enables this button when
		// profileNames is non-empty.
		newProfileCancelButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.profile_choose);
		
		newProfileLoginSeperator = TextMeshBase.CreateNew("fonts/DDCalli_18");
		newProfileLoginSeperator.DefaultColor = darkText;
		newProfileBG.AddChild(newProfileLoginSeperator);
		newProfileLoginSeperator.Text = "-- or --";
		newProfileLoginSeperator.transform.localPosition = new Vector3(
			newProfileBG.Width / 2 - newProfileLoginSeperator.Width / 2,
			newProfileButton.transform.localPosition.y - 0.2f,
			-0.1f
		);
		
		newProfileLoginButton = PaperTextButton.CreateNew(8f, 2f, textManager.GetText("splash_loginAccount"), 0, "fonts/DDCalli_18");
		newProfileBG.AddChild(newProfileLoginButton);
		// Placed below the separator by the separator's height plus its own, with a 0.2 gap. The z
		// of 1 here is the value RefreshPanel restores whenever the button is disabled.
		newProfileLoginButton.transform.localPosition = new Vector3(
			newProfileBG.Width / 2 - newProfileLoginButton.Width / 2,
			newProfileLoginSeperator.transform.localPosition.y - newProfileLoginSeperator.Height - newProfileLoginButton.Height - 0.2f,
			1f
		);
		// Disabled at creation. RefreshPanel enables it, and brings it forward to z -0.3, only
		// when there are no profiles and TestOnline is false.
		newProfileLoginButton.ButtonEnabled = false;
		newProfileLoginButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
		
		
		
		
		newProfileError = TextMeshBase.CreateNew("fonts/DDCalli_18");
		newProfileError.Width = 8f;
		newProfileError.DefaultColor = Color.red;
		newProfileBG.AddChild(newProfileError);
		newProfileError.Text = string.Empty;
		newProfileError.transform.localPosition = new Vector3(0.2f, newProfileButton.transform.localPosition.y - 0.4f, -0.1f);
		
		newProfileBG.transform.localPosition = new Vector3(-30, -30, 0);
		
		file = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 3.75f);
		newProfileBG.AddChild(file);
		file.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
		
		
		logChoiceHaveAccountButton = PaperTextButton.CreateNew(8f, 3f, textManager.GetText("splash_haveAccount"), 0, "fonts/DDCalli_18");
		AddChild(logChoiceHaveAccountButton);
		logChoiceHaveAccountButton.transform.localPosition = new Vector3(-30,-30,-0.3f);
		logChoiceHaveAccountButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
		logChoiceLinkAccountButton = PaperTextButton.CreateNew(8f, 3f, textManager.GetText("splash_LinkAccount"), 1, "fonts/DDCalli_18");
		// The link button is a child of the have-account button, so placing the parent in
		// RefreshPanel moves both. The child stays 0.2 below the parent.
		logChoiceHaveAccountButton.AddChild(logChoiceLinkAccountButton);
		logChoiceLinkAccountButton.transform.localPosition = new Vector3(0,-logChoiceHaveAccountButton.Height- 0.2f,0);
		
		loginBGBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54), 
			8f, 1.8f,
			12,12,26,26
		);
		AddChild(loginBGBG);
		
		loginUserLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		loginBGBG.AddChild(loginUserLabel);
		loginUserLabel.Text = textManager.GetText("splash_header_email");
		loginUserLabel.transform.localPosition = new Vector3(0.4f, loginBGBG.Height - 0.2f, -0.1f);
		
		// A second box of the same size for the password, placed directly under the e-mail box by
		// its own height.
		SpriteBase fileB = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01",
			new Vector4(202, 2, 230, 54), 
			8f, 1.8f,
			12,12,26,26
		);
		loginBGBG.AddChild(fileB);
		fileB.transform.localPosition = new Vector3(0,-fileB.Height,0);
		
		loginPasswordLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		fileB.AddChild(loginPasswordLabel);
		loginPasswordLabel.Text = textManager.GetText("splash_header_password");
		loginPasswordLabel.transform.localPosition = new Vector3(0.4f, fileB.Height - 0.2f, -0.1f);
		
		loginButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("splash_button_login"), 3, "fonts/DDCalli_18");
		loginBGBG.AddChild(loginButton);
		loginButton.transform.localPosition = new Vector3(
			0.2f, fileB.transform.localPosition.y - loginButton.Height, -0.3f
		);
		
		loginCancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
		loginBGBG.AddChild(loginCancelButton);
		loginCancelButton.transform.localPosition = new Vector3(
			loginButton.transform.localPosition.x + loginButton.Width + 0.4f,
			loginButton.transform.localPosition.y, 4f
		);
		// Cleared first so that the only handler on the button is the return to entry mode.
		loginCancelButton.ClearAllEvents();
		loginCancelButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.entry);
		loginCancelButton.ButtonEnabled = false;
		
		// Stays true unless a Steam check below passes. When true, TestOnline is forced on at the
		// end.
		bool skipOnlineTest = true;
		// With a Steam interface present, only an available and subscribed session passes. If the
		// interface exists but is unavailable, neither branch passes and skipOnlineTest stays
		// true.
		if(Steamworks.SteamInterface != null) {
			if(Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed()) {
				skipOnlineTest = false;
				
				// The link button gets its handlers only when a check passes: a switch to login
				// mode plus an external page carrying the Steam ID. Otherwise it has no handlers
				// at all.
				logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
				logChoiceLinkAccountButton.AddEvent(
					MouseEventType.mouseRelease, 
					typeof(UIOpenExternalLinkEvent), 
					"http://www.gamesite.example/linksteamaccount/?steamID=" + Steamworks.SteamInterface.User.GetSteamID().ToString() + "&action=validateSteamID"
				);
			
				// save steam account to prefs
				string userSteamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
				PlayerPrefs.SetString("dd_user_steamID", userSteamID);
				// Stores the Steam ID with an MD5 of the ID, "DD" and the ID again. A later run
				// without a Steam interface recomputes this hash to accept the stored ID.
				PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(userSteamID + "DD" + userSteamID));
				
			}
			
		} else {
			// This branch runs only when there is no Steam interface. Both keys must exist and the
			// stored hash must match the recomputed one; a missing key or a mismatch leaves
			// skipOnlineTest true.
			if(	PlayerPrefs.HasKey("dd_user_steamID") &&
				PlayerPrefs.HasKey("dd_user_valid_04")
			) {
				string userSteamID = PlayerPrefs.GetString("dd_user_steamID");
				if (PlayerPrefs.GetString("dd_user_valid_04") == md5.MD5(userSteamID + "DD" + userSteamID)) {
					skipOnlineTest = false;
					
					logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
					logChoiceLinkAccountButton.AddEvent(
						MouseEventType.mouseRelease, 
						typeof(UIOpenExternalLinkEvent), 
						"http://www.gamesite.example/linksteamaccount/?steamID=" + userSteamID + "&action=validateSteamID"
					);
					
					
				}
			}
			
		}
		
		// Setting TestOnline true here is one of the conditions that later keeps the login option
		// hidden in profile_create mode.
		if (skipOnlineTest) InfoCarrier.GetInfoCarrier().TestOnline = true;
		
		loginError = TextMeshBase.CreateNew("fonts/DDCalli_18");
		loginError.DefaultColor = Color.red;
		loginError.Width = 8f;
		loginBGBG.AddChild(loginError);
		loginError.Text = string.Empty;
		loginError.transform.localPosition = new Vector3(0.2f, loginButton.transform.localPosition.y - 0.4f, -0.1f);
		
		loginErrorBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.25f, 3f);
		loginBGBG.AddChild(loginErrorBG);
		loginErrorBG.transform.localPosition = new Vector3(-0.25f, loginError.transform.localPosition.y - 2.5f, 0.025f);
		// Hidden until LoginErrorText is given non-empty text.
		loginErrorBG.Visible = false;
		
		loginBGBG.transform.localPosition = new Vector3(-30, -30, 0);
		
		file = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 5.25f);
		loginBGBG.AddChild(file);
		file.transform.localPosition = new Vector3(-0.25f, -3f, 0.05f);
		
	}
	
	public override void RefreshPanel () {
		base.RefreshPanel();
		
		// The panel is made visible and brought to the front on every refresh. OnGUI draws nothing
		// while IsBehind is set.
		Visible = true;
		IsBehind = false;
		
		bgButton.ClearAllEvents();
		
		// All switchable groups go back to (-30, -30) first, so after this method only the groups
		// for the final mode are in view.
		entryBG.transform.localPosition = new Vector3(-30f, -30, 0f);
		profileBG.transform.localPosition = new Vector3(-30f, -30, 0f);
		profileListBG.transform.localPosition = new Vector3(-30f, -30, 0f);
		newProfileBG.transform.localPosition = new Vector3(-30f, -30, 0f);
		loginError.Text = string.Empty; loginErrorBG.Visible = false;
		logChoiceHaveAccountButton.transform.localPosition = new Vector3(-30f, -30, 0f);
		loginBGBG.transform.localPosition = new Vector3(-30f, -30, 0f);
		
		
		if (mode == splashScreenMode.entry) {
			
			entryPlayButton.ButtonEnabled = false;
			
			// 13.766666 + 4.3333334 places the entry and profile boxes 18.1 units from the left.
			// The profile box sits 5 units above the login box.
			entryBG.transform.localPosition = new Vector3(13.766666f + 4.3333334f, 0.7f, -0.2f);
			profileBG.transform.localPosition = new Vector3(13.766666f + 4.3333334f, 5.7f, -0.2f);
			
			// Events are cleared before rebinding because the log button gets a different handler
			// depending on login state. Without this, handlers would pile up across refreshes.
			entryLogButton.ClearAllEvents();
			
			entryLogButton.ToolTip = string.Empty;
			
			entryProfileName.Text = InfoCarrier.GetInfoCarrier().ProfileName;
			
			bool loadEnabled = false;
			
			// Counts as logged in only when both username and passwordHash are non-empty. In that
			// case the button logs out and play is allowed without any Steam check.
			if(InfoCarrier.GetInfoCarrier().username != string.Empty && InfoCarrier.GetInfoCarrier().passwordHash != string.Empty) {
				entryLogButton.AddEvent(MouseEventType.mouseRelease, typeof(LogoutGameEvent));
				
				string username = InfoCarrier.GetInfoCarrier().username;
				// Shows only the part before "@", for example "ann@host" becomes "Log out ann". A
				// name with no "@", or one starting with "@", is shown whole because IndexOf must
				// be above 0.
				if(username.IndexOf("@") > 0) username = username.Substring(0, username.IndexOf("@")); 
				
				entryLoginStatus.Text = string.Empty;
				entryLogButton.Text = "Log out " + username;
				entryLogButton.ToolTip = "Log out of gamesite.example";
				loadEnabled = true;
			} else {
				entryLogButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login_choice);
				entryLogButton.ToolTip = "You gamesite.example account stores your saved games to the cloud and lets you play anywhere, including in-browser at www.gamesite.example";
				
				entryLoginStatus.Text = string.Empty;
				
				// The same Steam-or-stored-hash test as PopulatePanel. Here a pass enables play
				// instead of adding link handlers, and a live Steam session refreshes the stored
				// prefs.
				if(Steamworks.SteamInterface != null) {
					if(Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed()) {
						loadEnabled = true;
						string userSteamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
						PlayerPrefs.SetString("dd_user_steamID", userSteamID);
						PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(userSteamID + "DD" + userSteamID));
					}
					
				} else {
					if(	PlayerPrefs.HasKey("dd_user_steamID") &&
						PlayerPrefs.HasKey("dd_user_valid_04")
					) {
						string userSteamID = PlayerPrefs.GetString("dd_user_steamID");
						if (PlayerPrefs.GetString("dd_user_valid_04") == md5.MD5(userSteamID + "DD" + userSteamID)) {
							loadEnabled = true;
							
						}
					}
					
				}
				
			}
			
			// A profile named "default" always blocks play, even after a successful login or Steam
			// check.
			if(entryProfileName.Text == "default") {
				loadEnabled = false;
			}
		
			if(loadEnabled) {
				entryPlayButton.ButtonEnabled = true;
			}
		}
		
		if (mode == splashScreenMode.profile_choose) {
			int buttonCounter = 0;
			
			// 13.33333 is half of the 26.667-unit width, so the chooser is centred horizontally
			// with its top edge at y 12.
			profileListBG.transform.localPosition = new Vector3(13.33333f - profileListBG.Width / 2, 12f - profileListBG.Height, -0.2f);
			
			bool noProfiles = true;
			
			// The list is rebuilt from profileNames on every refresh, so old rows are cleared
			// first to avoid duplicates.
			profileScrollGroup.ClearScrollObjects();
			foreach(string _name in profileNames) {
				PaperTextButton newButton = PaperTextButton.CreateNew(6.5f, 1f, _name, 0, "fonts/DDCalli_18");
				profileScrollGroup.AddScrollObject(newButton);
				newButton.AddEvent(MouseEventType.mouseClick, typeof(RestartWithProfileEvent), _name);
				
				// Normal, hover and pressed images for the small delete button, taken from
				// neighbouring 21-pixel cells of the panel sheet.
				SpriteBase file = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(528, 80, 549, 101), 0.7f, 0.7f);
				SpriteBase fileOver = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(551, 80, 572, 101), 0.7f, 0.7f);
				SpriteBase fileClick = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(574, 80, 595, 101), 0.7f, 0.7f);
				
				ButtonBase xButton = ButtonBase.CreateNew(0.7f, 0.7f, file, fileOver, fileClick);
				newButton.AddChild(xButton);
				xButton.transform.localPosition = new Vector3(newButton.Width - xButton.Width - 0.1f, 0.1f, -0.5f);
				// The delete button's own sounds are off, so the click sound is queued below as an
				// event with argument 0.
				xButton.PlaySounds = false;
				
				xButton.AddEvent(
					MouseEventType.mouseClick, 
					typeof(ConfirmChoiceEvent),
					textManager.GetText("Kingdom_profile_delete"),
					typeof(DeleteProfileEvent),
					new object[] { _name, newButton }
				);
				xButton.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);
				
				buttonCounter++;
				noProfiles = false;
			}
			
			// With an empty list the chooser is parked again and the mode switches to
			// profile_create. The next if in this same call then shows the new-profile box
			// immediately.
			if(noProfiles == true) {
				profileListBG.transform.localPosition = new Vector3(-30, -30, 0f);
				mode = splashScreenMode.profile_create;
			}
			
		}
		
		if (mode == splashScreenMode.profile_create) {
			newProfileBG.transform.localPosition = new Vector3(13.33333f - newProfileBG.Width / 2, 11 - newProfileBG.Height, -0.2f);
			
			// Both buttons are reset to disabled, and the login button is pushed back to z 1,
			// before deciding which ones this refresh enables.
			newProfileCancelButton.ButtonEnabled = false;
			newProfileLoginButton.ButtonEnabled = false;
			newProfileLoginButton.transform.localPosition = new Vector3(
				newProfileLoginButton.transform.localPosition.x,
				newProfileLoginButton.transform.localPosition.y,
				1f
			);
			newProfileLoginSeperator.Visible = false;
			
			// With at least one profile only Cancel is enabled. With none, and TestOnline false,
			// the separator and login button appear instead. With none and TestOnline true,
			// neither appears.
			if(profileNames.Count > 0) {
				newProfileCancelButton.ButtonEnabled = true;
			} else if(InfoCarrier.GetInfoCarrier().TestOnline == false) {
				newProfileLoginSeperator.Visible = true;
				newProfileLoginButton.ButtonEnabled = true;
				newProfileLoginButton.transform.localPosition = new Vector3(
					newProfileLoginButton.transform.localPosition.x,
					newProfileLoginButton.transform.localPosition.y,
					-0.3f
				);
			}
			
		}
	
		// The login choice is shown only when Steam passes or the stored ID hash matches.
		// Otherwise the mode becomes login and the form opens in this same call.
		if(mode == splashScreenMode.login_choice) {
			bool logChoice = false;
			if(Steamworks.SteamInterface != null) {
				if(Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed()) {
					logChoiceHaveAccountButton.transform.localPosition = new Vector3(
						13.33333f - logChoiceHaveAccountButton.Width / 2,
						11.5f - logChoiceHaveAccountButton.Height,
						-0.3f
					);
					logChoice = true;
					
					string userSteamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
					PlayerPrefs.SetString("dd_user_steamID", userSteamID);
					PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(userSteamID + "DD" + userSteamID));
				}
				
			} else {
				if(	PlayerPrefs.HasKey("dd_user_steamID") &&
					PlayerPrefs.HasKey("dd_user_valid_04")
				) {
					string userSteamID = PlayerPrefs.GetString("dd_user_steamID");
					if (PlayerPrefs.GetString("dd_user_valid_04") == md5.MD5(userSteamID + "DD" + userSteamID)) {
						logChoiceHaveAccountButton.transform.localPosition = new Vector3(
							13.33333f - logChoiceHaveAccountButton.Width / 2,
							11.5f - logChoiceHaveAccountButton.Height,
							-0.3f
						);
						logChoice = true;
					}
				}
				
			}
			
			if(logChoice == false) mode = splashScreenMode.login;
		}
		
		if (mode == splashScreenMode.login) {
			loginBGBG.transform.localPosition = new Vector3(13.33333f - loginBGBG.Width / 2, 12 - loginBGBG.Height, -0.2f);
			
			// Pre-fills the e-mail field from the stored username only when nothing has been typed
			// yet.
			if (username == string.Empty)
				username = InfoCarrier.GetInfoCarrier().username;
		}
		
		
	}
	
	public void OnGUI() {
		if(!IsBehind) {
			if (mode == splashScreenMode.profile_create) {
				// Scales the 800 by 600 layout to the camera height. For example, at 1920 by 1080,
				// GUIResEmu is 1.8 and widthOffset is (1920 - 1440) / 2 = 240 pixels of side
				// margin.
				float GUIResEmu = Camera.mainCamera.pixelHeight / 600f;
				float widthOffset = (Camera.mainCamera.pixelWidth - 800f * GUIResEmu) / 2;
				float x_01 = newProfileLabel.transform.position.x * 30 * GUIResEmu + widthOffset;
				// GUI rectangles count down from the top, so the world y is flipped as 20 - y. The
				// field is then dropped by the label's height plus 0.1 unit, and converted at 30
				// pixels per unit.
				float y_01 = (20 - newProfileLabel.transform.position.y + newProfileLabel.Height + 0.1f) * 30 * GUIResEmu;
				float width_01 = (newProfileBG.Width - 0.8f) * 30 * GUIResEmu;
				float height_01 = 20 * GUIResEmu;
				
				newProfileName = GUI.TextField(new Rect(
					x_01,
					y_01,
					width_01,
					height_01
					), newProfileName);
				
				// Rebinding on every frame keeps the create button's argument equal to the text
				// currently in the field. A binding made once would keep sending the name as it
				// was then.
				newProfileButton.ClearAllEvents();
				newProfileButton.AddEvent(MouseEventType.mouseRelease, typeof(CreateNewProfileEvent), newProfileName);
				
				// Return submits the same event directly and also clears the error text. The
				// button path does not clear it.
				if (Event.current.type == EventType.KeyUp &&
					Event.current.keyCode == KeyCode.Return
				) {
					EventManager.AddEvent(new CreateNewProfileEvent(newProfileName));
					newProfileError.Text = string.Empty;
				}
			}
			if (mode == splashScreenMode.login) {
				float GUIResEmu = Camera.mainCamera.pixelHeight / 600f;
				float widthOffset = (Camera.mainCamera.pixelWidth - 800f * GUIResEmu) / 2;
				// Both login fields use the password label's x. The two labels sit at x 0.4 in
				// boxes whose left edges line up, so the fields align.
				float x_01 = loginPasswordLabel.transform.position.x * 30 * GUIResEmu + widthOffset;
				float y_01 = (20 - loginUserLabel.transform.position.y + loginUserLabel.Height + 0.1f) * 30 * GUIResEmu;
				float y_02 = (20 - loginPasswordLabel.transform.position.y + loginPasswordLabel.Height + 0.1f) * 30 * GUIResEmu;
				float width_01 = (loginBGBG.Width - 0.8f) * 30 * GUIResEmu;
				float height_01 = 20 * GUIResEmu;
				
				username = GUI.TextField(new Rect(
					x_01,
					y_01,
					width_01,
					height_01
					), username);
				
				// The password field masks each character with '*'.
				password = GUI.PasswordField(new Rect(
					x_01,
					y_02,
					width_01,
					height_01
					), password,
					"*"[0]
				);
				
				loginButton.ClearAllEvents();
				// The login button is rebound each frame with the current username and the MD5 of
				// the typed password, so only the hash is handed to the login event.
				loginButton.AddEvent(MouseEventType.mouseRelease, typeof(LoginAttemptEvent), username, md5.MD5(password), true);
				
				if (Event.current.type == EventType.KeyUp &&
					Event.current.keyCode == KeyCode.Return
				) {
					EventManager.AddEvent(new LoginAttemptEvent(username, md5.MD5(password), true));
					loginError.Text = string.Empty;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Drops the name from profileNames, removes the row from the scroll group, scrolls the group,
	/// and destroys the row object. The row is destroyed only after it has left the group.
	/// </summary>
	public void removeProfileListing(string _profileName, DDGameObject _object) {
		profileNames.Remove(_profileName);
		
		profileScrollGroup.RemoveScrollObject(_object);
		
		profileScrollGroup.Scroll(-1);
		
		_object.Destroy();
	}
	
	public override void Destroy () {
		// Clearing the static reference first lets a later CreateNew build a fresh panel. The
		// closed event is queued before the base teardown runs.
		panelInstance = null;
		
		EventManager.AddEvent(new UISplashScreenClosedEvent());
		
		base.Destroy ();
	}
	
	public void Update () {
	}
	
	private void GiveSteamAccountLink () {
	}
}
