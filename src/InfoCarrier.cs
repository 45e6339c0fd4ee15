/*
 * Holds game-wide settings and profile, save, quest, shop and dungeon state in one MonoBehaviour
 * that survives scene loads. Awake registers the instance as the static current carrier, marks it
 * DontDestroyOnLoad and fills in defaults. Other code then reaches the shared state through
 * GetInfoCarrier and the get/set properties. Every property is a plain pass-through to its field
 * except SpecialEdition, which queues an event on each assignment, and RunGuid, which creates its
 * id on first read. Fields that Awake does not touch stay null or zero until some caller assigns
 * them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InfoCarrier : MonoBehaviour {
	/// <summary>
	/// Awake sets this, the effects volume and the selector opacity to 2.0; the property setters
	/// apply no limits to values written later.
	/// </summary>
	private float volumeMaster;
	private float selectorOpacity;
	private float effectsVolumeMaster;
	
	//Advisor
	private int advisorTasksComplete = 0;
	
	//Behavioural data
	private SelectModeEnum attackSelectMode;
	/// <summary>
	/// Backs DragSelectMode; Awake starts both this and the attack select mode at their Reset
	/// values.
	/// </summary>
	private DragModeEnum dragSelecteMode;
	
	//Dungeon Service
	public string username;
	public string passwordHash;
	public string verificationHash;
	/// <summary>
	/// Awake sets this to "1"; it can change through setIPAddress or, because the field is public,
	/// by writing it directly.
	/// </summary>
	public string ipAddress;
	
	//Locker data
	private Type lockerKill;
	/// <summary>
	/// The current race and class picks sit beside separate Prev slots, and nothing in this class
	/// copies current values into them, so keeping a previous pick before overwriting is left to
	/// callers.
	/// </summary>
	private Type classChoice;
	private Type raceChoice;
	private Type prevClassChoice;
	private Type prevRaceChoice;
	private string className;
	private string raceName;
	
	//Dungeon data
	private Type dungeon;
	/// <summary>
	/// Like the other Prev fields, this is only a slot; it is changed only through PrevDungeon.
	/// </summary>
	private Type prevDungeon;
	private List<PuzzleBase> currentPuzzleList;
	
	/// <summary>
	/// Holds exactly three tasks after Awake, but ActiveAdvisorTasks accepts a replacement array of
	/// any length, so readers should not assume three entries.
	/// </summary>
	private TaskBase[] activeAdvisorTasks;

	private string dungeonName;
	private List<BuildingSlot> upgradeSlots;
	private List<BuildingSlot> preparations;
	private List<PuzzleBase> puzzles;
	private List<Type> enemyTypes;
	private List<Type> bossTypes;
	private List<Type> godTypes;
	private int shopCount;
	private int goldAllowance;
	private int puzzleTries;
	/// <summary>
	/// Starts at 500 in Awake; nothing in this class changes it afterwards.
	/// </summary>
	private int gamblePrice;
	private List<Type> shopItemTypes;
	private List<Type> potionItemTypes;
	/// <summary>
	/// The four tier lists are public fields created in Awake. Tiers 1 and 2 hold the same ten item
	/// types but are separate List objects, so adding to or removing from one leaves the other as
	/// it was.
	/// </summary>
	public List<Type> itemTier0;
	public List<Type> itemTier1;
	public List<Type> itemTier2;
	public List<Type> itemTier3;
	private List<Type> questItemPool;
	/// <summary>
	/// Seeded with four item types in Awake, while questItemPool, shopItemTypes and potionItemTypes
	/// start empty.
	/// </summary>
	private List<Type> viciousItemPool;
	private List<Type> victoryClasses;
	private AccoladesEnum victoryAccolades;
	private AccoladesEnum availableAccolades;
	/// <summary>
	/// Not created in Awake, so this, the encouragement values, both codex lists, questData,
	/// currentPuzzleList, the save, score, loot and run data, and the dungeon Type stay null until
	/// assigned.
	/// </summary>
	private Dictionary<Type, int> monsterTrophyValues;
	private Dictionary<string, int> encouragementValues;
	private List<string> codexEntries;
	private List<string> codexEntriesNew;
	/// <summary>
	/// Awake gives this an empty TypeWrapper rather than leaving it null.
	/// </summary>
	private TypeWrapper goldenMultiplierDungeonType;
	private bool returnedFromDungeon;
	private bool forceQuestRefresh;
	private bool newQuests;
	private bool newPuzzles;
	private bool isPuzzleDungeon;
	private bool isLoading;
	private bool isSaving;
	private bool ignoreSaveFail;
	private bool saveRetryPanelOpen;
	private bool online;
	private bool testOnline;
	private bool secretsEnabled;
	private bool isValueDungeon;
	private bool demoMode;
	private bool crashed;
	private bool specialEdition;
	private bool hasSoundtrack;
	private bool forceMale;
	private bool forceFemale;

	/// <summary>
	/// Shared by every caller of GetInfoCarrier; if a second carrier runs Awake, it overwrites this
	/// and becomes the one returned.
	/// </summary>
	private static InfoCarrier currentCarrier;	
	
	//Profile data
	private string profileName;
	private SaveData saveData;
	/// <summary>
	/// Starts as an empty string in Awake, as does the run data string.
	/// </summary>
	private string saveDataString;
	
	//Dungeon run tracking for website
	private string runDataString;
	/// <summary>
	/// Created empty in Awake; assigning DungeonRunUploadQueue swaps in the given list object
	/// instead of copying items into this one.
	/// </summary>
	private List<DungeonRunSaveData> runUploadQueue;
	private DungeonRunSaveData runData;
	
	//Score for website
	private ScoreData scoreData;
	
	//Loot data
	private LootData lootData;
	
	//Quest data  saved at save points and used in the quest panel
	private string runGuid;
	private List<QuestBase> questData; //all the quests the player has
	private QuestBase activeQuest;	//current active quest for the player
	private QuestBase prevActiveQuest;	//active quest for the player before current dungeon was entered
	
	public TaskBase[] ActiveAdvisorTasks{ get{ return activeAdvisorTasks; } set{activeAdvisorTasks = value;} }
	public int AdvisorTasksComplete{ get{ return advisorTasksComplete; } set{advisorTasksComplete = value;} }
	
	public SelectModeEnum AttackSelectMode{get{return attackSelectMode;} set{attackSelectMode = value;}}
	public DragModeEnum DragSelectMode{get{return dragSelecteMode;} set{dragSelecteMode = value;}}

	public bool ForceMale{get{return forceMale;} set{forceMale= value;}}
	public bool ForceFemale{get{return forceFemale;} set{forceFemale= value;}}
	public bool DemoMode{get{return demoMode;} set{demoMode = value;}}
	public bool Crashed{get{return crashed;} set{crashed = value;}}
	/// <summary>
	/// Each assignment queues a ResolveSpecialEditionEvent at the end of the event queue, even when
	/// the value is unchanged. Awake writes the field directly, so no event is queued at startup.
	/// </summary>
	public bool SpecialEdition{get{return specialEdition;} 
		set
		{
			specialEdition = value; 
			EventManager.AddEventAtEndOfQueue(new ResolveSpecialEditionEvent());
		}}
	public bool HasSoundtrack{get{return hasSoundtrack;} set{hasSoundtrack = value;}}
	
	public float VolumeMaster{get{return volumeMaster;} set{volumeMaster = value;}}
	public float EffectsVolumeMaster{get{return effectsVolumeMaster;} set{effectsVolumeMaster = value;}}

	public float SelectorOpacity { get { return selectorOpacity; } set { selectorOpacity = value; } }
	
	public Type LockerKill { get { return lockerKill; } set { lockerKill = value; } }

	public Type RaceChoice {get {return raceChoice;} set {raceChoice = value;}}
	public Type ClassChoice {get {return classChoice;} set {classChoice = value;}}
	public Type PrevRaceChoice {get {return prevRaceChoice;} set {prevRaceChoice = value;}}
	public Type PrevClassChoice {get {return prevClassChoice;} set {prevClassChoice = value;}}
	public string RaceName {get {return raceName;} set {raceName = value;}}
	public string ClassName {get {return className;} set {className = value;}}

	public string ProfileName { get { return profileName; } set { profileName = value; } }
	public SaveData SaveData { get { return saveData; } set { saveData = value; } }
	public string SaveDataString { get { return saveDataString; } set { saveDataString = value; } }
	public string RunDataString { get { return runDataString; } set { runDataString = value; } }
	public List<DungeonRunSaveData> DungeonRunUploadQueue { get { return runUploadQueue; } set { runUploadQueue = value; } }
	public DungeonRunSaveData DungeonRunData { get { return runData; } set { runData = value; } }

	public ScoreData ScoreData { get { return scoreData; } set { scoreData = value; } }

	public LootData LootData { get { return lootData; } set { lootData = value;  } }  

	//Quest data must be saved / loaded at save points
	public List<QuestBase> QuestData { get { return questData; } set { questData = value; } }
	public QuestBase ActiveQuest { get { return activeQuest; } set { activeQuest = value; } }
	public QuestBase PrevActiveQuest { get { return prevActiveQuest; } set { prevActiveQuest = value; } }	
	
	public List<PuzzleBase> Puzzles {get {return puzzles; } set {puzzles = value;}}
	public Type Dungeon { get { return dungeon; } set { dungeon = value; } }
	public Type PrevDungeon { get { return prevDungeon; } set { prevDungeon = value; } }
	public List<PuzzleBase> CurrentPuzzleList { get { return currentPuzzleList; } set { currentPuzzleList = value; } }
	public string DungeonName { get { return dungeonName; } set { dungeonName = value; } }
	public List<BuildingSlot> Preparations { get { return preparations; } set { preparations = value; } }
	public List<BuildingSlot> UpgradeSlots { get { return upgradeSlots; } set { upgradeSlots = value; } }
	public List<Type> GodTypes { get { return godTypes; } set { godTypes = value; } }
	public int PuzzleTries {get { return puzzleTries; } set { puzzleTries = value; }}
	public int ShopCount {get { return shopCount; } set { shopCount = value; }}
	public int GoldAllowance {get { return goldAllowance; } set { goldAllowance = value; }}
	public int GamblePrice {get { return gamblePrice; } set { gamblePrice = value; }}
	public List<Type> ShopItemTypes {get { return shopItemTypes; } set { shopItemTypes = value; }}
	public List<Type> PotionItemTypes {get { return potionItemTypes; } set { potionItemTypes = value; }}
	public List<Type> QuestItemPool {get { return questItemPool; } set { questItemPool = value; }}
	public List<Type> ViciousItemPool {get { return viciousItemPool; } set { viciousItemPool = value; }}
	public List<Type> EnemyTypes {get {return enemyTypes;} set {enemyTypes = value;}}
	public List<Type> BossTypes {get {return bossTypes;} set {bossTypes = value;}}
	public bool ReturnedFromDungeon {get {return returnedFromDungeon;} set {returnedFromDungeon = value;}}
	
	public bool SecretsEnabled {get{return secretsEnabled;} set{secretsEnabled = value;}}
	public bool IsPuzzleDungeon {get { return isPuzzleDungeon; } set { isPuzzleDungeon = value; }}
	public bool IsValueDungeon {get { return isValueDungeon; } set { isValueDungeon = value; }}
	public bool IsLoading {get { return isLoading; } set { isLoading = value;
		}}
	public bool IsSaving {get { return isSaving; } set { isSaving = value; } }

	public bool ForceQuestRefresh { get { return forceQuestRefresh; } set { forceQuestRefresh = value; } }	
	public bool NewQuests {get{return newQuests;} set{newQuests = value;}}
	public bool NewPuzzles {get{return newPuzzles;} set{newPuzzles = value;}}
	public bool IgnoreSaveFail { get { return ignoreSaveFail; } set { ignoreSaveFail = value; } }
	public bool SaveRetryPanelOpen { get { return saveRetryPanelOpen; } set { saveRetryPanelOpen = value; } }
	public bool Online { get { return online; } set { online = value; } }
	public bool TestOnline { get { return testOnline; } set { testOnline = value; } }
	public Dictionary<Type, int> MonsterTrophyValues { get { return monsterTrophyValues; } set { monsterTrophyValues = value; } }
	public Dictionary<string, int> EncouragementValues { get { return encouragementValues; } set { encouragementValues = value; } }	
	public List<string> CodexEntries { get { return codexEntries; } set { codexEntries = value; } }
	public List<string> CodexEntriesNew { get { return codexEntriesNew; } set { codexEntriesNew = value; } }
	public TypeWrapper GoldenMultiplierDungeonType { get { return goldenMultiplierDungeonType; } set { goldenMultiplierDungeonType = value; } }
	public List<Type> VictoryClasses { get { return victoryClasses; } set { victoryClasses = value; } }
	public AccoladesEnum VictoryAccolades { get { return victoryAccolades; } set { victoryAccolades = value; } }
	public AccoladesEnum AvailableAccolades { get { return availableAccolades; } set { availableAccolades = value; } }
	/// <summary>
	/// A read with no stored id generates and keeps a new GUID string, so repeated reads return the
	/// same id. Any assignment ignores the given value and clears the id, so the next read
	/// generates a fresh one.
	/// </summary>
	public string RunGuid { get { if (runGuid == null) runGuid = Guid.NewGuid().ToString(); return runGuid; } set { runGuid = null; } }
	
	/// <summary>
	/// Registers this instance and pins it across scene loads before any defaults are set.
	/// </summary>
	void Awake(){
		currentCarrier = this;
		// Given a component, DontDestroyOnLoad keeps its whole GameObject, so this carrier and all
		// its state persist when scenes change.
		DontDestroyOnLoad(this);
		
		volumeMaster = 2.0f;
		effectsVolumeMaster = 2.0f;
		selectorOpacity = 2.0f;
		gamblePrice = 500;
		
		attackSelectMode = SelectModeEnum.Reset;
		dragSelecteMode = DragModeEnum.Reset;

		advisorTasksComplete = 0;
		// Three starting advisor tasks, one KillMonsterTask each for Goblin, Warlock and MeatMan.
		activeAdvisorTasks = new TaskBase[3];
		activeAdvisorTasks[0] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
		activeAdvisorTasks[1] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Warlock)));
		activeAdvisorTasks[2] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(MeatMan)));
		
		preparations = new List<BuildingSlot>();
		upgradeSlots = new List<BuildingSlot>();
		Puzzles = new List<PuzzleBase>();
		godTypes = new List<Type>();
		shopItemTypes = new List<Type>();
		potionItemTypes = new List<Type>();
		questItemPool = new List<Type>();
		itemTier0 = new List<Type>(){typeof(PromoBadgeItem), typeof(PromoHeartItem), typeof(PromoPendantItem), typeof(PromoSwordItem)};
		itemTier1 = new List<Type>(){typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(HealthPendantItem), typeof(ManaPendantItem),
															 typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(SpoonItem)};
		itemTier2 = new List<Type>(){typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(HealthPendantItem), typeof(ManaPendantItem),
															 typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(SpoonItem)};
		itemTier3 = new List<Type>(){typeof(DwarvenGauntletsItem), typeof(ElvenBootsItem), typeof(KegOHealthItem), typeof(KegOManaItem), typeof(AlchemistsScrollItem)
													,typeof(WickedGuitarItem), typeof(YendorAmuletItem), typeof(ZotOrbItem)};
		viciousItemPool = new List<Type>(){typeof(DragonShieldItem), typeof(NagaCauldronItem),
													 typeof(NamtarWardItem), typeof(MageFistItem)};
													
		enemyTypes = new List<Type>();
		bossTypes = new List<Type>();
		lockerKill = null;
		secretsEnabled = false;
		saveDataString = string.Empty;
		RunDataString = string.Empty;
		username = string.Empty;
		passwordHash = string.Empty;
		ipAddress = "1";
		
		// A fresh carrier reports that it is loading until some caller clears this flag.
		isLoading = true;
		IsSaving = false;
		crashed = false;
		specialEdition = false;
		hasSoundtrack = false;
		runUploadQueue = new List<DungeonRunSaveData>();
		victoryClasses = new List<Type>();
		victoryAccolades = AccoladesEnum.None;
		availableAccolades = AccoladesEnum.None;
		goldenMultiplierDungeonType = new TypeWrapper();
	}

	public void Update(){
	}
	
	/// <summary>
	/// Has the same effect as writing the public ipAddress field directly.
	/// </summary>
	public void setIPAddress(string _ip){
		ipAddress = _ip;
	}	

	/// <summary>
	/// Returns the carrier whose Awake ran most recently, or null if none has run yet.
	/// </summary>
	public static InfoCarrier GetInfoCarrier(){
		return currentCarrier;
	}

}
