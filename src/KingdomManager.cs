/*
 * Sets up the kingdom-building scene when Start runs. It reuses or creates the persistent
 * InfoCarrier and MusicManager objects, clears what the last profile left behind, creates the
 * other managers and registers the event handlers. It then queues the startup events: splash or
 * login, music, resolution, fullscreen and saved login. Static fields expose the managers and the
 * kingdom to other code. LoadSavedData replays a profile's recorded events and then runs the
 * private Load methods through currentManager, so it depends on Start having run first;
 * GetKingdomSaveData goes the other way, copying live values into a new SaveData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The kingdom manager is the master class for the "Kingdom Builder" scene
/// Starting from the Start() function, it sets up all the other managers and
/// handles all kingdom level activities (animations, message feeders etc.)
/// </summary>
public class KingdomManager : MonoBehaviour
{
	public static EventManager eventManager=null;
	public static KingdomInterfaceManager interfaceManager;
	public static ToastManager toastManager;
	public static InfoCarrier infoCarrier;
	public static MusicManager musicManager;
	public static AnimationManager animationManager;
	public static SoundManager soundManager;
	public static QuestManager questManager;
	/// <summary>
	/// Replaced with a fresh KingdomObject on every Start, so kingdom state from an earlier scene
	/// load is not carried over.
	/// </summary>
	public static KingdomObject kingdom=null;
	public static bool demoMode = false;

	/// <summary>
	/// Lets the static LoadSavedData call the instance-only Load methods; it stays null until Start
	/// assigns it.
	/// </summary>
	private static KingdomManager currentManager;
	/// <summary>
	/// Collects the events that rebuild the kingdom; AddSaveEvent appends to it and
	/// GetKingdomSaveData copies from it.
	/// </summary>
	public static SaveData kingdomSave=null;
	
	private void Start(){
		// create all the managers for new systems
		kingdom = new KingdomObject();
		// True when no real profile is loaded, because InfoCarrier did not exist or still holds
		// the "default" profile. It chooses the splash path over the login path and enables the
		// intro music.
		bool initializeNew = false;

		if (GameObject.Find ("InfoCarrier")!=null) {
			infoCarrier = (InfoCarrier) GameObject.Find ("InfoCarrier").GetComponent(typeof(InfoCarrier));
			if (infoCarrier.ProfileName == "default")
				initializeNew = true;
		}else{
			// The created carrier is given the "default" profile, which is what makes
			// initializeNew true.
			infoCarrier = (InfoCarrier) new GameObject("InfoCarrier").AddComponent(typeof(InfoCarrier));
			infoCarrier.ProfileName = "default";
			initializeNew = true;
		}

		if (GameObject.Find ("MusicManager")!=null) {
			musicManager = (MusicManager) GameObject.Find("MusicManager").GetComponent(typeof(MusicManager));
		}else{
			musicManager = (MusicManager) new GameObject("MusicManager").AddComponent(typeof(MusicManager));		
		}

		// The normal scene always clears the demo flag; the demo manager sets it to true.
		infoCarrier.DemoMode = false;

		// Must run after infoCarrier is resolved and before the managers and handlers below read
		// it.
		ScrubInfoCarrier ();

		new GameObject("RenderManager").AddComponent (typeof(RenderManager));
		eventManager = (EventManager) new GameObject("EventManager").AddComponent(typeof(EventManager));
		animationManager = (AnimationManager) new GameObject ("Animation Manager").AddComponent (typeof(AnimationManager));
		soundManager = (SoundManager) new GameObject("Sound Manager").AddComponent(typeof(SoundManager));
		GameObject interfaceO = new GameObject(); interfaceO.name = "InterfaceManager";
		interfaceManager = (KingdomInterfaceManager) interfaceO.AddComponent(typeof(KingdomInterfaceManager));
		GameObject toast = new GameObject (); toast.name = "ToastManager";
		toastManager=(ToastManager)interfaceO.AddComponent(typeof(ToastManager));
		questManager = (QuestManager) new GameObject ("QuestManager").AddComponent (typeof(QuestManager));
		
		// add all the "primary sets" of event handlers
		AddKingdomHandlers();
		
		// instantiate a bank SaveData
		kingdomSave = new SaveData ();
		
		// set ourselves as current manager
		currentManager = this;

		// A new profile gets the splash panel; an existing one skips straight to the splash-closed
		// handling.
		if (initializeNew)
			SplashPanel.CreateNew ();
		else {
			//queue up a splash closed message for logins
			EventManager.AddEvent(new UISplashScreenClosedEvent());
		}

		// When createNewProfile is set, the intro music is skipped. The flag is reset just below,
		// so it affects only this one Start.
		if (!(MusicManager.GetMusicManager ().createNewProfile)) {
			// Intro music for Kingdoms
			List<string> introTracks = new List<string>();
			List<string> loopingTracks = new List<string>();

			if (initializeNew) {
				introTracks.Add ("MainThemeIntro");
				loopingTracks.Add ("MainThemeLoop");
				// The five music events are queued in this order so old tracks are cleared before
				// the intro is loaded, started, faded in and replaced by the loop.
				EventManager.AddEvent (new MusicDestroyTracksEvent (2f));
				EventManager.AddEvent (new MusicLoadTracksEvent (introTracks));
				EventManager.AddEvent (new MusicStartTracksEvent (0f));
				EventManager.AddEvent (new MusicSlideVolumeEvent (0, 1f, 2f));
				EventManager.AddEvent (new MusicSwitchTracksAtEndEvent (loopingTracks));

			}
		}
		MusicManager.GetMusicManager ().createNewProfile = false;
		
		
		
		// Resolution
		if (PlayerPrefs.HasKey ("resMultiplier")) {
			float res = PlayerPrefs.GetFloat ("resMultiplier");
			// A stored multiplier of zero or below is ignored, leaving the default scale.
			if (res > 0f)
				EventManager.AddEvent (new ScreenScaleEvent (res));
		}		
		
		// Fullscreen
		if (PlayerPrefs.HasKey ("fullscreen")) {
			int fs = PlayerPrefs.GetInt ("fullscreen");
			// Only switches from windowed to fullscreen. For example, a pref of 1 while already
			// fullscreen queues nothing, and a pref of 0 never leaves fullscreen.
			if (Screen.fullScreen == false && fs > 0)
				EventManager.AddEvent (new FullscreenToggleEvent ());
		}
		

		//Check for a saved login
		EventManager.AddEvent(new CheckSavedLoginEvent());
	}
	
	// this is recalled to load in notifications when loading a save file
	private void LoadNotifications(){
		infoCarrier.NewQuests = infoCarrier.SaveData.newQuests;
		infoCarrier.NewPuzzles = infoCarrier.SaveData.newPuzzles;
	}
	
	// this is recalled to load in gold when loading a save file
	private void LoadMoney(){
		// After a crash, the cost of each preparation slot is added back. For example, saved gold
		// of 500 with slots costing 30 and 20 gives 550. Crashed is then cleared so the refund
		// happens once.
		int goldAmount = infoCarrier.SaveData.KingdomGold;
		if (infoCarrier.Crashed) {
			int costs=0;
			foreach(BuildingSlot bSlot in infoCarrier.Preparations)
				costs+=bSlot.Cost;
			
			goldAmount += costs;
			infoCarrier.Crashed = false;
		}
		EventManager.AddEvent(new SetKingdomGoldEvent(goldAmount));
		interfaceManager.RefreshPanels();
	}
	
	private void LoadTrophyPrices(){
		kingdom.MonsterTrophyValues = infoCarrier.SaveData.MonsterTrophyValues;
	}

	private void LoadAdvisorTasks(){
		infoCarrier.AdvisorTasksComplete = infoCarrier.SaveData.advisorTasksCompleted;
		infoCarrier.ActiveAdvisorTasks = infoCarrier.SaveData.AdvisorTaskArray;

		//sanity check
		for(int i=0;i<3;i++){
			// Assumes the task array has at least three entries.
			Debug.Log (infoCarrier.ActiveAdvisorTasks[i].GetTaskString(true));
		}
	}
	private void LoadSettings(){
		// A volume above 1 marks an unset value: only then is it replaced by the saved one. A
		// value of 0.4 set in this session is kept, while 2 takes the saved value.
		if (infoCarrier.VolumeMaster>1f)
			infoCarrier.VolumeMaster = infoCarrier.SaveData.VolumeMaster;
		EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
		
		if (MusicManager.GetMusicManager() != null) {
			if (MusicManager.GetMusicManager ().Volume > 1f)
				MusicManager.GetMusicManager ().SetOverallVolume (infoCarrier.SaveData.VolumeMusic);
			
			EventManager.AddEvent (new MusicSetGlobalVolumeEvent (MusicManager.GetMusicManager ().Volume));
		}
		
		if (infoCarrier.EffectsVolumeMaster>1f)
			infoCarrier.EffectsVolumeMaster = infoCarrier.SaveData.VolumeEffects;
		
		EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
		if (infoCarrier.SelectorOpacity>1f)
			infoCarrier.SelectorOpacity = infoCarrier.SaveData.SelectorOpacity;
		
		// Reset plays the same unset-marker role for the two selection modes.
		if (infoCarrier.AttackSelectMode == SelectModeEnum.Reset)
			infoCarrier.AttackSelectMode = infoCarrier.SaveData.AttackMode;
		
		if (infoCarrier.DragSelectMode == DragModeEnum.Reset)
			infoCarrier.DragSelectMode = infoCarrier.SaveData.DragMode;
		
	}

	private void LoadEncouragements(){
		// With no live values, the saved dictionary is used as is and the boss damage cap below is
		// not applied.
		if (infoCarrier.EncouragementValues == null)
			infoCarrier.EncouragementValues = infoCarrier.SaveData.EncouragementValues;
		else {
			if(!infoCarrier.IsPuzzleDungeon){
				Dictionary<string,int> overrideValues = new Dictionary<string,int>();
				// Outside puzzle dungeons, each key found in both takes the higher value: live 3
				// and saved 5 gives 5, live 7 and saved 5 keeps 7. Overrides are collected first
				// because writing to a dictionary while enumerating its keys throws.
				foreach(string key in infoCarrier.EncouragementValues.Keys){
					if(infoCarrier.SaveData.EncouragementValues.ContainsKey(key) && infoCarrier.EncouragementValues[key]<infoCarrier.SaveData.EncouragementValues[key])
						overrideValues.Add(key,infoCarrier.SaveData.EncouragementValues[key]);
				}
				foreach(string s in overrideValues.Keys)
					infoCarrier.EncouragementValues[s] = overrideValues[s];
			}
			// Caps the value at 100; for example, 130 becomes 100.
			if(infoCarrier.EncouragementValues.ContainsKey("bossDamagePercent") && infoCarrier.EncouragementValues["bossDamagePercent"]>100)
				infoCarrier.EncouragementValues["bossDamagePercent"] = 100;
		}

	}
	
	private void LoadCodex(){
		
		// Saved codex lists are used only when none are already loaded.
		if (infoCarrier.CodexEntries == null)
			infoCarrier.CodexEntries = infoCarrier.SaveData.CodexEntries;
		
		if (infoCarrier.CodexEntriesNew == null)
			infoCarrier.CodexEntriesNew = infoCarrier.SaveData.CodexEntriesNew;
		
		//codex guarantees - these are never on the initial codex and could be lost
		EventManager.AddEvent (new CodexAddEntryEvent ("0|codexContentsPage"));
		EventManager.AddEvent (new CodexAddEntryEvent ("0|codexQuestsPage"));
		
		//add credits
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_QCF01"));
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_QCF02"));
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_QCF03"));
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_QCF04"));
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_QCF05"));	
		EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_Thank01"));
		// Queues 44 credit keys numbered 00 to 43; single digits are padded, so i=7 gives "07".
		for(int i=0;i<44;i++){
			string n = i.ToString ();
			if(n.Length<2) n="0"+n;
			EventManager.AddEvent (new CodexAddCreditEntryEvent ("CodexCredits_ZSpam"+n));
		}
		

	}
	
	private void ScrubInfoCarrier(){
		// called to stop info existing in infocarrier from previously used profiles
		// maximises salvageability of profiles for crashes etc.
		infoCarrier.GoldAllowance = 0;
		infoCarrier.PuzzleTries = 0;
		
		infoCarrier.VictoryClasses.Clear ();
		infoCarrier.VictoryAccolades = AccoladesEnum.None;
		infoCarrier.AvailableAccolades = AccoladesEnum.None;
		
		infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper ();
		
		// The current choices are copied to the Prev fields before being nulled, so this order
		// must be kept.
		infoCarrier.PrevClassChoice = infoCarrier.ClassChoice;
		infoCarrier.PrevRaceChoice = infoCarrier.RaceChoice;
		infoCarrier.PrevDungeon = infoCarrier.Dungeon;
		infoCarrier.PrevActiveQuest = infoCarrier.ActiveQuest;
		
		infoCarrier.ClassChoice = null;
		infoCarrier.RaceChoice = null;
		infoCarrier.Dungeon = null;
		infoCarrier.ActiveQuest = null;
		
		infoCarrier.ClassName = string.Empty;
		infoCarrier.RaceName = string.Empty;
		infoCarrier.DungeonName = string.Empty;

		infoCarrier.IgnoreSaveFail = false;

	    infoCarrier.Puzzles.Clear();
	}
		
	private void AddKingdomHandlers(){
		EventManager.AddHandler (new KingdomAnimationHandler ());
		// The handler takes the current character panel, so interfaceManager must already exist
		// when this runs.
		EventManager.AddHandler (new PreparationHandler (interfaceManager.GetCurrentCharPanel ()));
		EventManager.AddHandler (new SalesHandler ());
		EventManager.AddHandler (new KingdomStateHandler ());
		EventManager.AddHandler(new KingdomGoldHandler());
		EventManager.AddHandler(new DungeonRunHandler());
		EventManager.AddHandler (new GodHandler ());
		EventManager.AddHandler (new TaskKingdomHandler ());
		EventManager.AddHandler (new SaveLoadHandler ());
		EventManager.AddHandler (new SystemHandler ());
		EventManager.AddHandler (new StatsHandler ());
		EventManager.AddHandler (new CodexHandler ());
		EventManager.AddHandler (new SoundHandler ());
		EventManager.AddHandler (new MusicHandler ());
		EventManager.AddHandler (new SteamAchievementHandler ());
		kingdom.CurrentState = KingdomState.Building;
	}
	
	void Update () {
		// Checked every frame. Uploads are queued only while the SaveLoadHandler's SavingNum is
		// below 1; otherwise the check repeats on a later frame.
		if (infoCarrier.DungeonRunUploadQueue.Count > 0) {
			SaveLoadHandler sHandler = (SaveLoadHandler)EventManager.GetHandlerByType (typeof(SaveLoadHandler));
			if (sHandler != null)
				if (sHandler.SavingNum < 1) {
					EventManager.AddEvent (new SaveAllDungeonRunsEvent (infoCarrier.ProfileName));
				}
		}
	}
	
	public static void AddSaveEvent(GameEvent _newEvent){
		// Duplicates are skipped by List.Contains, so equality on GameEvent decides what counts as
		// the same event.
		if(!(kingdomSave.kingdomBuilderList.Contains(_newEvent)))
			kingdomSave.kingdomBuilderList.Add(_newEvent);
	}
	
	public static SaveData GetKingdomSaveData(){
		// Starts from a copy built on kingdomSave, then overwrites it with live values; the
		// tutorial is always stored as disabled.
		SaveData data=new SaveData(KingdomManager.kingdomSave);
		data.tutorialEnabled = false;

		data.KingdomGold = kingdom.Gold;
		data.newQuests = infoCarrier.NewQuests;
		data.newPuzzles = infoCarrier.NewPuzzles;
		data.MonsterTrophyValues = kingdom.MonsterTrophyValues;
		data.EncouragementValues = infoCarrier.EncouragementValues;
		data.CodexEntries = infoCarrier.CodexEntries;
		data.CodexEntriesNew = infoCarrier.CodexEntriesNew;
		data.profileName = infoCarrier.SaveData.profileName;
		data.uniqueSaveID = infoCarrier.SaveData.uniqueSaveID;
		data.VolumeMaster = infoCarrier.VolumeMaster;
		data.VolumeEffects = infoCarrier.EffectsVolumeMaster;
		
		// Without a music manager, VolumeMusic keeps whatever the SaveData constructor set.
		if (MusicManager.GetMusicManager() != null)
			data.VolumeMusic = MusicManager.GetMusicManager().Volume;
		
		data.SelectorOpacity = infoCarrier.SelectorOpacity;
		data.AttackMode = infoCarrier.AttackSelectMode;
		data.DragMode = infoCarrier.DragSelectMode;
		
		data.orderStamp = infoCarrier.SaveData.orderStamp;
		data.orderStampUpload = infoCarrier.SaveData.orderStampUpload;
		data.autoAdvance = infoCarrier.SaveData.autoAdvance;
		data.raceClassSorting = infoCarrier.SaveData.raceClassSorting;
		data.goldenMultiplierDungeon = infoCarrier.GoldenMultiplierDungeonType;

		data.advisorTasksCompleted = infoCarrier.AdvisorTasksComplete;
		data.AdvisorTaskArray = infoCarrier.ActiveAdvisorTasks;
		return data;
	}
	
	//pass in a savedata object to reload from - used by infoCarrier.Crash and on first run
	public static void LoadSavedData(SaveData _dataToLoadFrom){ 
		// IsLoading is set here and not reset in this method.
		infoCarrier.IsLoading = true;
		infoCarrier.SaveData = _dataToLoadFrom;
		infoCarrier.ProfileName = infoCarrier.SaveData.ProfileName;
		
		infoCarrier.GoldenMultiplierDungeonType = _dataToLoadFrom.GoldenMultiplierDungeon;
		kingdom.AutoAdvance = _dataToLoadFrom.AutoAdvance;
		kingdom.RaceClassSelectionCollated = _dataToLoadFrom.RaceClassSorting;
		
		// clear old preloaded items in infocarrier because we are loading a new profile
		InfoCarrier.GetInfoCarrier().QuestItemPool = new List<Type>();


		// reconstruct all state changes, objects created by the event manager in this profile
		foreach(GameEvent g in _dataToLoadFrom.KingdomBuilderList){
			// Recorded events are queued in their saved order ahead of the events added by the
			// Load methods below, so those later events are queued after the replay.
			EventManager.AddEvent (g);
		}

		// place checks for decaying special events home
		EventManager.AddEvent (new ResolveSpecialEditionEvent ());
		
		// load in local managers


		currentManager.LoadNotifications();
		// The Load methods read infoCarrier.SaveData, which must already have been assigned above.
		currentManager.LoadMoney();
		currentManager.LoadTrophyPrices();
		currentManager.LoadEncouragements();
		currentManager.LoadCodex ();
		currentManager.LoadSettings ();
		EventManager.AddEvent (new SetHintEvent (0));

		//user a killed their locker, we need to notify catalog objects of the old locker entity (that will get added back to the new locker when loaded, although redundant and unlikely to happen
		if(infoCarrier.LockerKill!=null){
			EventManager.AddEvent(new LockerKillEvent(InfoCarrier.GetInfoCarrier().LockerKill));
			// Cleared after queuing so the same locker is reported only once.
			InfoCarrier.GetInfoCarrier().LockerKill=null;
		}

		//request run.saves as the final step
		EventManager.AddEvent (new LoadDungeonRunsEvent (infoCarrier.ProfileName));

	}
	
	public void OnApplicationQuit(){
		// ensure file creation completes before quitting...
		if (infoCarrier.IsSaving) {
			// Quitting is cancelled while a save is in progress; the user has to quit again once
			// it ends.
			Application.CancelQuit();
			EventManager.AddEvent(new UIShowMessageEvent("Please wait until save is\ncomplete before exiting"));
		}
	}
}
