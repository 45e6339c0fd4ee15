using UnityEngine;
using System;
using System.Collections.Generic;

// a stripping down of the KingdomManager_Control class for the game's bundled demo version
public class KingdomManager_demo : MonoBehaviour
{
	public static bool demoMode = true;
	public static EventManager eventManager;
	public static KingdomInterfaceManager interfaceManager;
	public static ToastManager toastManager;
	public static InfoCarrier infoCarrier;
	public static AnimationManager animationManager;
	public static QuestManager questManager;
	public static KingdomObject kingdom;
	private static KingdomManager_demo currentManager;
	public static SaveData kingdomSave;
	
	/// <summary>
	/// Setup runs in Awake, so everything is in place before other components' Start methods run.
	/// </summary>
	private void Awake(){
		kingdom = new KingdomObject();
		
		// There is no check for a default profile here, because the demo always loads its fixed
		// kingdom below.
		if (GameObject.Find ("InfoCarrier")!=null) {
			infoCarrier = (InfoCarrier) GameObject.Find ("InfoCarrier").GetComponent(typeof(InfoCarrier));
		}else{
			infoCarrier = (InfoCarrier) new GameObject("InfoCarrier").AddComponent(typeof(InfoCarrier));
			infoCarrier.ProfileName = "default";
		}

		// This marks the session as the demo for code that reads the carrier.
		infoCarrier.DemoMode = true;

		ScrubInfoCarrier ();

		new GameObject("RenderManager").AddComponent (typeof(RenderManager));
		eventManager = (EventManager) new GameObject("EventManager").AddComponent(typeof(EventManager));
		animationManager = (AnimationManager) new GameObject ("Animation Manager").AddComponent (typeof(AnimationManager));
		GameObject interfaceO = new GameObject();
		interfaceO.name = "InterfaceManager";
		interfaceManager = (KingdomInterfaceManager) interfaceO.AddComponent(typeof(KingdomInterfaceManager));
		GameObject t = new GameObject ();
		t.name = "ToastManager";
		toastManager=(ToastManager)interfaceO.AddComponent(typeof(ToastManager));
		questManager = (QuestManager) new GameObject ("QuestManager").AddComponent (typeof(QuestManager));
		
		// add all the "primary sets" of event handlers
		AddKingdomHandlers();
		
		// instantiate a bank SaveData
		kingdomSave = new SaveData ();
		
		// set ourselves as current manager
		currentManager = this;

		// we're in demo mode, slap in immediate access to buildings
		LoadSavedData (new SaveData ());
	}
	
	// this is recalled to load in notifications when loading a save file
	private void LoadNotifications(){
		infoCarrier.NewQuests = false;
		infoCarrier.NewPuzzles = false;
	}
	
	// this is recalled to load in gold when loading a save file
	private void LoadMoney(){
		// The demo always starts with 100 gold.
		EventManager.AddEvent(new SetKingdomGoldEvent(100));
		interfaceManager.RefreshPanels();
	}
	
	private void LoadTrophyPrices(){
		KingdomManager.kingdom.MonsterTrophyValues = new Dictionary<Type, int> ();
	}
	
	private void LoadSettings(){
		EventManager.AddEvent(new VolumeSetEvent(1f));
	}
	
	private void LoadEncouragements(){

		// Encouragements and codex start empty, with no merging from a save.
		infoCarrier.EncouragementValues = new Dictionary<string,int> ();
		
	}
	
	private void LoadCodex(){

		infoCarrier.CodexEntries = new List<string> ();
		
	}
	
	private void ScrubInfoCarrier(){
		// called to stop info existing in infocarrier from previously used profiles
		// maximises salvageability of profiles for crashes etc.
		infoCarrier.GoldAllowance = 0;
		
		infoCarrier.VictoryClasses.Clear ();
		infoCarrier.VictoryAccolades = AccoladesEnum.None;
		infoCarrier.AvailableAccolades = AccoladesEnum.None;
		
		infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper ();
		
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
	
	/// <summary>
	/// Only a subset of handlers is registered. Events for codex, sound, music, saving or
	/// achievements have no demo handler here.
	/// </summary>
	private void AddKingdomHandlers(){
		EventManager.AddHandler (new PreparationHandler (interfaceManager.GetCurrentCharPanel ()));
		EventManager.AddHandler (new SalesHandler ());
		EventManager.AddHandler (new KingdomStateHandler ());
		EventManager.AddHandler(new KingdomGoldHandler());
		EventManager.AddHandler(new DungeonRunHandler());
		EventManager.AddHandler (new GodHandler ());
		EventManager.AddHandler (new SystemHandler ());
		EventManager.AddHandler (new StatsHandler ());
		kingdom.CurrentState = KingdomState.Building;
	}
	
	/// <summary>
	/// The demo never uploads runs, so there is nothing to poll.
	/// </summary>
	private void Update () {
		
	}
	
	/// <summary>
	/// Nothing is recorded, so a demo kingdom is never rebuilt from events.
	/// </summary>
	public static void AddSaveEvent(GameEvent _newEvent){
		
	}
	
	public static SaveData GetKingdomSaveData(){
		// An empty SaveData is returned, so nothing from the demo session is carried over.
		SaveData data=new SaveData();

		return data;
	}
	
	//pass in a savedata object to reload from - used by infoCarrier.Crash and on first run
	public static void LoadSavedData(SaveData _dataToLoadFrom){ 
		// The profile name is whatever a fresh SaveData holds.
		infoCarrier.SaveData = _dataToLoadFrom;
		infoCarrier.ProfileName = infoCarrier.SaveData.ProfileName;
		
		infoCarrier.GoldenMultiplierDungeonType = new TypeWrapper();
		kingdom.AutoAdvance = true;
		
		// clear old preloaded items in infocarrier because we are loading a new profile
		InfoCarrier.GetInfoCarrier().QuestItemPool = new List<Type> ();
		
		
		// reconstruct all state changes, objects created by the event manager in this profile
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(MapRose_old)));
		// This is the fixed starter kingdom, queued in the same event form a real save replays.
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(ElfHome_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(DwarfHome_lvl1)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bank_lvl2)));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl2)));


		// All listed gods are available from the start.
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodGlowingGuardian)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodMysteraAnnur)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodPactmaker)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodDracul)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodTikkiTooki)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodTaurog)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodBinlor)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodEarthmother)));
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodJehoraJeheyu)));


		// Tutorial and early dungeons are placed immediately.
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeonLiveFire_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon01_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon02_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon03_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(TutorialDungeon04_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(HalflingDungeon_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(PriestGatewayDungeon_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(BridgeTrollDungeon_Building)));
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(IckSwampDungeon_Building)));


		// The starter items go into locker slots 0 and 1.
		EventManager.AddEvent(new LockerAddEvent(typeof(FineSwordItem), 0));
		EventManager.AddEvent(new LockerAddEvent(typeof(TowerShieldItem), 1));

		// load in local managers
		currentManager.LoadNotifications();
		currentManager.LoadMoney();
		currentManager.LoadTrophyPrices();
		currentManager.LoadEncouragements();
		currentManager.LoadCodex ();
		currentManager.LoadSettings ();
		EventManager.AddEvent (new SetHintEvent (0));

		//user a killed their locker, we need to notify catalog objects of the old locker entity (that will get added back to the new locker when loaded, although redundant and unlikely to happen
		if(infoCarrier.LockerKill!=null){
			EventManager.AddEvent(new LockerKillEvent(InfoCarrier.GetInfoCarrier().LockerKill));
			InfoCarrier.GetInfoCarrier().LockerKill=null;
		}

		//request run.saves as the final step
		EventManager.AddEvent (new LoadRunsCompleteEvent ());

	}
	

}
