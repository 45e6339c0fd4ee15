using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ManagedSteam;
using ManagedSteam.SteamTypes;

/// <summary>
/// Handles system-level events: settings, scene changes, login and Steam soundtrack access. The
/// constructor registers every event type this handler receives.
/// </summary>
public class SystemHandler : GameEventHandler {
	
	public SystemHandler() : base( 1 ) { 
		typeList.Add(typeof(ToggleDragModeEvent ) );
		typeList.Add(typeof(ToggleSelectionModeEvent ) );
		typeList.Add(typeof(VolumeCycleEvent ) );
		typeList.Add(typeof(VolumeSetEvent ) );
		typeList.Add(typeof(SelectorOpacitySetEvent ) );
		typeList.Add(typeof(ScreenScaleEvent ) );
		typeList.Add(typeof(FullscreenToggleEvent ) );
		typeList.Add(typeof(QuitGameEvent ) );
		typeList.Add(typeof(LogoutGameEvent ) );
		typeList.Add(typeof(CheckSavedLoginEvent ) );
		typeList.Add(typeof(SetSavedLoginEvent ) );
		typeList.Add(typeof(LoginAttemptEvent ) );
		typeList.Add(typeof(FindSoundTrackEvent ) );
		typeList.Add(typeof(SwitchSceneEvent ) );
		
		typeList.Add(typeof(UIOpenExternalLinkEvent ) );
		typeList.Add(typeof(UIOpenFolderEvent ) );


	}
	
	/// <summary>
	/// Once set, later SwitchSceneEvents are ignored until something clears this flag, so a scene
	/// load starts only once.
	/// </summary>
	public bool switchInitiated = false;
	
	#region Procedures
	
	
	public virtual void ProcessGameEvent( ToggleDragModeEvent _event ) {
		InfoCarrier.GetInfoCarrier().DragSelectMode = _event.dragMode; 
	}	
	
	/// <summary>
	/// The mode flag always flips, but handlers are swapped only when the opposite click handler is
	/// registered.
	/// </summary>
	public virtual void ProcessGameEvent( ToggleSelectionModeEvent _event ) {
		InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
		if( infoCarrier.AttackSelectMode == SelectModeEnum.Classic ) {
			infoCarrier.AttackSelectMode = SelectModeEnum.RadialMenu;
			if( EventManager.GetHandlerByType( typeof( ClickHandler ) ) != null ) {
				EventManager.RemoveHandler( EventManager.GetHandlerByType( typeof( ClickHandler ) ) );
				EventManager.AddHandler( new SelectionClickHandler() );
			}
			
		} else {
			infoCarrier.AttackSelectMode = SelectModeEnum.Classic;
			if( EventManager.GetHandlerByType( typeof( SelectionClickHandler ) ) != null ) {
				EventManager.RemoveHandler( EventManager.GetHandlerByType( typeof( SelectionClickHandler ) ) );
				EventManager.AddHandler( new ClickHandler() );
			}
		}
		
		// Raised in both branches, so any open radial menu is closed after a mode change.
		EventManager.AddEvent( new CloseRadialSelectionEvent() );
	}
	
	public virtual void ProcessGameEvent( VolumeCycleEvent _event ) {

		// Steps 1 → 0.75 → 0.5 → 0.25 → 0 (mute), then wraps to 1. A starting value off the
		// quarter steps, such as 0.6, goes 0.35 → 0.1 → 1.
		float newVol = AudioListener.volume;
		newVol -= 0.25f;
		if( newVol < 0 ) {
			newVol = 1;	
		}

		// The button label is set from the new value before the VolumeSetEvent queued below is
		// processed.
		if( newVol > 0) {
			_event.button.Text = string.Format(TextManager.getTextManager().GetText( "System_Volume" ), Mathf.Floor( newVol*100 ) );
		} else {
			_event.button.Text = TextManager.getTextManager().GetText( "System_Volume_mute" );	
		}
		
		EventManager.AddEvent( new VolumeSetEvent( newVol ) );

	}
		
	public virtual void ProcessGameEvent( VolumeSetEvent _event ) {
		InfoCarrier.GetInfoCarrier().VolumeMaster = _event.volume;
		AudioListener.volume = _event.volume;
		
		if( VolumeStatusPanel.Exists ) {
			VolumeStatusPanel.CreateNew().RefreshPanel();
		}
	}

	public virtual void ProcessGameEvent( SelectorOpacitySetEvent _event ) {
		InfoCarrier.GetInfoCarrier().SelectorOpacity = _event.opacity;
	}
	
	public virtual void ProcessGameEvent( SwitchSceneEvent _event ) {
		if( !switchInitiated ) {
			switchInitiated = true;
			LoadingPanel.CreateNew();
			Application.LoadLevelAsync( _event.sceneName );	
		}
	}
	
	public virtual void ProcessGameEvent( ScreenScaleEvent _event ) {
		// Windowed size scales from 800x600: a ratio of 1.5 gives 1200x900. The fullscreen
		// preference is cleared at the same time.
		Screen.SetResolution( Mathf.RoundToInt( 800 * _event.ratio ), Mathf.RoundToInt( 600 * _event.ratio ), false );
		PlayerPrefs.SetFloat("resMultiplier", _event.ratio);
		PlayerPrefs.SetInt("fullscreen",0);
	}
	
	public virtual void ProcessGameEvent( FullscreenToggleEvent _event ) {
		if( Screen.fullScreen ) {
			Screen.SetResolution( 800, 600, false );
			PlayerPrefs.SetInt("fullscreen",0);
			PlayerPrefs.SetFloat("resMultiplier", 0 );
		} else {

			//only if full-screen resolution > 1.3333
			float curResRatio = Screen.currentResolution.width / (float)Screen.currentResolution.height;
			float rFourThree = 1.33333333f;
			if( curResRatio < rFourThree ) {
				Screen.SetResolution( 800, 600, true );
			} else {
				Screen.SetResolution( Screen.currentResolution.width, Screen.currentResolution.height, true );
			}
			PlayerPrefs.SetInt("fullscreen",1);
			PlayerPrefs.SetFloat("resMultiplier", 0 );
		}

	}
	
	public virtual void ProcessGameEvent( QuitGameEvent _event ) {
		Application.Quit();	
	}
	
	public virtual void ProcessGameEvent( LogoutGameEvent _event ) {
		// Logout removes the saved validation keys and destroys the InfoCarrier before reloading
		// the scene.
		PlayerPrefs.DeleteKey( "dd_user_valid_01" );
		PlayerPrefs.DeleteKey( "dd_user_valid_02" );
		Object.Destroy( InfoCarrier.GetInfoCarrier().gameObject );
		Application.LoadLevel( "KingdomScene" );
	}
	
	public virtual void ProcessGameEvent( FindSoundTrackEvent _event ) {
		if( Steamworks.SteamInterface != null && Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed() ) {
			//Steam Enabled
			
			if( InfoCarrier.GetInfoCarrier().HasSoundtrack ) {
				string dataPath = string.Empty;
				string alternatePath = string.Empty;
				dataPath = Application.dataPath;
				// For a data path of "/a/b/Data", the first path becomes "/a/b" and the alternate
				// becomes "/a". Both get "/soundtrack" appended, and both folder events are
				// queued.
				dataPath = dataPath.Substring( 0, dataPath.LastIndexOf("/") ); //moves up from the data folder into the DD folder
				alternatePath = dataPath.Substring( 0, dataPath.LastIndexOf("/") ); //move into app folder instead of content folder if OSX
				
				dataPath += "/soundtrack";
				alternatePath += "/soundtrack";
				
				Debug.Log( "Opening URL (dataPath): " + dataPath );
				Debug.Log( "OSX URL (dataPath): " + alternatePath );
				
				EventManager.AddEvent( new UIOpenFolderEvent( dataPath ) );
				EventManager.AddEvent( new UIOpenFolderEvent( alternatePath ) );
				
			} else {
				//no soundtrack - not subscribed
				//open store instead
				if( Steamworks.SteamInterface.Utils.IsOverlayEnabled() ) {
					AppID dd2 = new AppID( 261420 );
					Steamworks.SteamInterface.Friends.ActivateGameOverlayToStore( dd2, OverlayToStoreFlag.k_EOverlayToStoreFlag_None );
				}
			}

			// The Steam ID is saved with a check hash of id + "DD" + id. WWWLogin later accepts
			// the saved ID only if that hash still matches.
			string steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
			PlayerPrefs.SetString( "dd_user_steamID", steamID );
			PlayerPrefs.SetString( "dd_user_valid_04", md5.MD5( steamID + "DD" + steamID ) );
		}
	}
	
	
	public virtual void ProcessGameEvent( CheckSavedLoginEvent _event ) {
		InfoCarrier.GetInfoCarrier().TestOnline = true;
		bool silentLogin = true;
		// silentLogin stays true unless both a username and a password hash are already stored.
		if( InfoCarrier.GetInfoCarrier().username != string.Empty && InfoCarrier.GetInfoCarrier().passwordHash != string.Empty ) {
			silentLogin = false;	
		}
			// The login attempt is deferred to the next frame.
			EventManager.AddNextFrameEvent( new LoginAttemptEvent( InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, silentLogin ) );
	}
	
	public virtual void ProcessGameEvent( SetSavedLoginEvent _event ) {
		
	}
	
	public virtual void ProcessGameEvent( LoginAttemptEvent _event ) {
		EventManager.AddEvent( new UIShowWaitingPanelEvent() );
		EventManager.AddEvent( new UIUpdateWaitingPanelEvent( TextManager.getTextManager().GetText( "System_LoggingIn" ) ) );

		//test event is actually valid
		if( _event.username != string.Empty && _event.passworHash != string.Empty  ) {
			
			PlayerPrefs.SetString("dd_user_email", _event.username );
			
			// If the stored verification hash matches, the server login runs silently in the
			// background and the profile loads at once. Otherwise, loading waits for the server
			// reply inside WWWLogin.
			if( InfoCarrier.GetInfoCarrier().verificationHash != md5.MD5( _event.username + _event.passworHash ) ) {
				InfoCarrier.GetInfoCarrier().StartCoroutine( WWWLogin( _event.username, _event.passworHash, _event.newGame, false ) ); // Do unsafe login	

			} else {
				//checked out, do safe login
				InfoCarrier.GetInfoCarrier().StartCoroutine(  WWWLogin( _event.username, _event.passworHash, _event.newGame, true  ) ); // Login in the background	
				
				
				//we know we at at least verification is done, so don't break for it. Just update it
				//also, return to entryscreen to indicate success
				if( SplashPanel.PanelInstance != null ) {
					SplashPanel.PanelInstance.Mode = splashScreenMode.entry;
					SplashPanel.PanelInstance.RefreshPanel();
				}

				if( _event.newGame ) {
					EventManager.AddEvent( new RestartWithProfileEvent( "default" ) );	
					Debug.Log( "Restart" );
				} else {
					EventManager.AddEvent( new LoadProfileEvent( InfoCarrier.GetInfoCarrier().ProfileName ) );
					Debug.Log( "Load" );
				}
			}
		}	else {
		
			//login information did not exist (eg never logged in)
			//force the loginpanel if the players want to switch accounts
			if( _event.forceLoginPanel ) {
				InfoCarrier.GetInfoCarrier().TestOnline = true;	
			}
			
			if( InfoCarrier.GetInfoCarrier().TestOnline ) {
				if( SplashPanel.PanelInstance == null ) {
					SplashPanel.CreateNew();	
				}
				SplashPanel.PanelInstance.Mode = splashScreenMode.login;
				SplashPanel.PanelInstance.RefreshPanel();
				
				
				EventManager.AddEvent( new UIHideWaitingPanelEvent() );
			} else {
				EventManager.AddEvent( new LoadProfileEvent( InfoCarrier.GetInfoCarrier().ProfileName ) );	
			}

		}
	}
	
	/// <summary>
	/// Polls every 0.2 s for up to 25 s, about 125 polls. Setting counter to 25 exits the loop once
	/// a reply arrives.
	/// </summary>
	private IEnumerator WWWLogin( string _user, string _pass, bool newGame, bool _silentLogin ) {	
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user );
		loginform.AddField("pass", _pass );
		if( Steamworks.SteamInterface != null ) {
			if( Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed() ) {
				loginform.AddField("steamID", Steamworks.SteamInterface.User.GetSteamID().ToString() ); //optional steam ID - used only if available
				string steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
				PlayerPrefs.SetString( "dd_user_steamID", steamID );
				PlayerPrefs.SetString( "dd_user_valid_04", md5.MD5( steamID + "DD" + steamID ) ); 
			}
		} else if( PlayerPrefs.HasKey( "dd_user_steamID" ) && PlayerPrefs.HasKey( "dd_user_valid_04" ) ) {
			string steamID = PlayerPrefs.GetString( "dd_user_steamID" );
			if( PlayerPrefs.GetString( "dd_user_valid_04" ) == md5.MD5( steamID + "DD" + steamID ) ) {
				loginform.AddField("steamID", steamID ); //optional steam ID - used only if available
			}
		}
		
		// A fresh GUID in the query makes every request URL distinct.
		WWW webConnection = new WWW("https://www.game-login.example/login.php?junkData="+System.Guid.NewGuid().ToString(), loginform );
		float counter = 0.0f;
		while( counter < 25 ) {
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if( webConnection.isDone ) {

				counter = 25;
				if( webConnection.error != null ) {
					if( !_silentLogin ) {
					//-------------------------------------------------- ERROR WITH CONNECTION + NON SILENT
					EventManager.AddEvent( new UIHideWaitingPanelEvent() );
					
					List<ButtonBase> buttonList = new List<ButtonBase>();
					SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite( "textures/Error", 90, 90, 3f,3f );
					errorSprite.Visible = false;
					
					PaperTextButton retryButton = PaperTextButton.CreateNew( 3.0f, 1.0f, TextManager.getTextManager().GetText( "System_Button_OK" ), 0 );
					// The OK button returns the splash screen to login mode. The timeout panel
					// below has no such event attached.
					retryButton.AddEvent( MouseEventType.mouseRelease, typeof( UISetSplashModeEvent ), new object[] {splashScreenMode.login} );
					buttonList.Add( retryButton );
					
					
					ChoicePanel.CreateNew( TextManager.getTextManager().GetText( "System_ServerConnectionError" ), buttonList, errorSprite, ImageAlign.left );
					
					}
					
				} else {
					//-------------------------------------------------- CONNECTION ESTABLISHED
					EventManager.AddEvent( new UIHideWaitingPanelEvent() );
					// The reply must hold at least seven space-separated tokens, in this order.
					// Indices 0 to 6 are read directly.
					string[] loginStrings = webConnection.text.Split( new string[]{" "}, System.StringSplitOptions.RemoveEmptyEntries  );
					string validationHash = loginStrings[0];
					string securityHash = loginStrings[1];
					string ipHash_old = loginStrings[2];
					string ipHash_new = loginStrings[3];
					string veriHash_current = loginStrings[4];
					string veriHash_next = loginStrings[5];
					string editionHash = loginStrings[6];
					
					string veriHash_saved = PlayerPrefs.GetString( "dd_user_valid_03", "NULL" );
					
					// The next verification hash is stored before any check, so it replaces the
					// saved one whatever the outcome.
					PlayerPrefs.SetString( "dd_user_valid_03", veriHash_next );
					
					// The reply must carry md5("valid") and the MD5 of the user plus the pass hash
					// that were sent.
					if( validationHash == md5.MD5( "valid" ) && securityHash == md5.MD5( _user + _pass ) ) { //check it's from the server
						
						//check it's a valid IP login, or the verify code is correct (login on the right computer), or they have a new save file
						if( ipHash_old == ipHash_new || veriHash_current == veriHash_saved || newGame ) {
							InfoCarrier.GetInfoCarrier().username = _user;
							InfoCarrier.GetInfoCarrier().passwordHash = _pass;
							InfoCarrier.GetInfoCarrier().verificationHash = securityHash;
							InfoCarrier.GetInfoCarrier().TestOnline = true; //even on failure, set this to true. once logged on, can try again if they fail.
							
							if( editionHash == md5.MD5("special") ) {
								InfoCarrier.GetInfoCarrier().SpecialEdition = true;	
							}
							
							EventManager.AddEvent( new SetSavedLoginEvent(_user,_pass,securityHash,editionHash));
							
							//we know we at at least verification is done, so don't break for it. Just update it
							//also, return to entryscreen to indicate success
							if( SplashPanel.PanelInstance != null ) {
								SplashPanel.PanelInstance.Mode = splashScreenMode.entry;
								SplashPanel.PanelInstance.RefreshPanel();
							}						
							
							// Silent logins only update stored credentials; the profile was
							// already loaded in LoginAttemptEvent.
							if( !_silentLogin ) {
								if( newGame ) {
									EventManager.AddEvent( new RestartWithProfileEvent( "default" ) );	
								} else {
									EventManager.AddEvent( new LoadProfileEvent( InfoCarrier.GetInfoCarrier().ProfileName ) );
								}
							}
						} else {
							if( SplashPanel.PanelInstance == null ) {
								SplashPanel.CreateNew();	
							}
							SplashPanel.PanelInstance.Mode = splashScreenMode.login;
							SplashPanel.PanelInstance.RefreshPanel();
							SplashPanel.PanelInstance.LoginErrorText = TextManager.getTextManager().GetText( "System_SimultaneousLogin_Msg" );
						}
					} else if( validationHash == md5.MD5( "error" ) ) {
						//mysql error
						if( !_silentLogin ) {
							if( SplashPanel.PanelInstance == null ) {
								SplashPanel.CreateNew();	
							}	
							SplashPanel.PanelInstance.Mode = splashScreenMode.login;
							SplashPanel.PanelInstance.RefreshPanel();
							EventManager.AddEvent( new UIHideLoadingPanelEvent() );
							SplashPanel.PanelInstance.LoginErrorText = TextManager.getTextManager().GetText( "System_ServerDatabaseError" );
							PlayerPrefs.SetString( "dd_user_valid_02", validationHash );
						}
					} else {
						//invalid login
						//-----------------------------------------------------------------------------------<
						if( SplashPanel.PanelInstance == null ) {
							SplashPanel.CreateNew();	
						}	
						SplashPanel.PanelInstance.Mode = splashScreenMode.login;
						SplashPanel.PanelInstance.RefreshPanel();
						EventManager.AddEvent( new UIHideLoadingPanelEvent() );
						if( validationHash == md5.MD5( "invalid" ) ) {
							SplashPanel.PanelInstance.LoginErrorText = TextManager.getTextManager().GetText( "System_LoginInvalid_Msg" );
							PlayerPrefs.SetString( "dd_user_valid_02", validationHash );
						}
						
						if( validationHash == md5.MD5( "expired" ) ) {
							SplashPanel.PanelInstance.LoginErrorText = TextManager.getTextManager().GetText( "System_AccountExpired_Msg" );
							PlayerPrefs.SetString( "dd_user_valid_02", validationHash );
						}
						if( validationHash == md5.MD5( "expired_free" ) ) {
							SplashPanel.PanelInstance.LoginErrorText = TextManager.getTextManager().GetText( "System_AccountExpired_Free_Msg" );
							PlayerPrefs.SetString( "dd_user_valid_02", validationHash );
						}
					}
				}
			}
		}
		// Reached when 25 s pass without a reply. Silent logins show nothing.
		if( !webConnection.isDone && !_silentLogin ) {
			//-------------------------------------------------- ERROR WITH CONNECTION + NON SILENT + NOT WEBPAGE
			EventManager.AddEvent( new UIHideWaitingPanelEvent() );

			List<ButtonBase> buttonList = new List<ButtonBase>();
			SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite( "textures/Error", 90, 90, 3f,3f );
			errorSprite.Visible = false;
			
			PaperTextButton retryButton = PaperTextButton.CreateNew( 3.0f, 1.0f, TextManager.getTextManager().GetText( "System_Button_OK" ), 0 );
			buttonList.Add( retryButton );
			
			ChoicePanel.CreateNew( TextManager.getTextManager().GetText( "System_ServerConnectionError" ), buttonList, errorSprite, ImageAlign.left );

		}
			
	}
	
	public virtual void ProcessGameEvent( UIOpenExternalLinkEvent _event ) {
		// Leaves fullscreen before handing the link to the operating system.
		if( Screen.fullScreen ) {
			EventManager.AddEvent( new FullscreenToggleEvent() );
		}
		Application.OpenURL( _event.url );
	}
	
	public virtual void ProcessGameEvent( UIOpenFolderEvent _event ) {
		if( Screen.fullScreen ) {
			EventManager.AddEvent( new FullscreenToggleEvent() );
		}
	}

	
	#endregion
	
	
}
