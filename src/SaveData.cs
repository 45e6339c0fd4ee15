/*
 * Holds one profile's persisted settings and progress, shaped for System.Xml.Serialization. Enum
 * fields are exposed as int properties, lists as arrays, and dictionaries as parallel key and
 * value lists, while the typed views are marked XmlIgnore. The default constructor fills in
 * starting values, including three empty advisor task slots, and the copy constructor shares the
 * source's lists and arrays. AdvisorTaskArray converts between those slots and TaskBase objects.
 * The dictionary properties build new dictionaries on read and refill their lists on write, so a
 * changed dictionary must be assigned back to be saved.
 */
using System;
using System.Xml.Serialization;
using Ionic.Zlib;
using System.Collections.Generic;

public class SaveData
{
    public string profileName;

    public string uniqueSaveID;

    public int version;
    public int kingdomGold;
    public int orderStamp;
    public int orderStampUpload;

    public bool tutorialEnabled;
    public bool newQuests;
    public bool newPuzzles;
    public bool autoAdvance;
    public bool raceClassSorting;

    public float volumeMaster;
    public float volumeEffects;
    public float volumeMusic;
    public float selectorOpacity;

    public SelectModeEnum attackMode;
    public DragModeEnum dragMode;

    public TypeWrapper goldenMultiplierDungeon;
    /// <summary>
    /// monsterHeads[i] pairs with monsterValues[i], so both lists must keep the same length and
    /// order for MonsterTrophyValues to read them.
    /// </summary>
    public List<TypeWrapper> monsterHeads;
    public List<int> monsterValues;

    public int advisorTasksCompleted;
    /// <summary>
    /// The four advisor arrays are parallel, with one entry per task slot, and AdvisorTaskArray
    /// indexes slots 0 to 2 of each, so each needs at least three elements.
    /// </summary>
    public TypeWrapper[] advisorTask;
    public int[] advisorTaskCurrent;
    public int[] advisorTaskTarget;
    public TypeWrapper[] advisorTaskArgument;

    public List<GameEvent> kingdomBuilderList;

    /// <summary>
    /// encouragementKeys[i] pairs with encouragementValues[i], so keys must be unique and both
    /// lists equally long for EncouragementValues to read them.
    /// </summary>
    public List<string> encouragementKeys;
    public List<int> encouragementValues;

    public List<string> codexEntries;
    public List<string> codexEntriesNew;

    /// <summary>
    /// Lists and arrays are assigned by reference, so this copy and the source share them and a
    /// change through either shows in both. profileName, version, kingdomGold, tutorialEnabled,
    /// newQuests and newPuzzles are not assigned here and keep their type defaults of null, 0 or
    /// false.
    /// </summary>
    public SaveData(SaveData _copyMe)
    {
        orderStamp = _copyMe.orderStamp;
        orderStampUpload = _copyMe.orderStampUpload;
        autoAdvance = _copyMe.autoAdvance;
        raceClassSorting = _copyMe.raceClassSorting;
        uniqueSaveID = _copyMe.uniqueSaveID;
        volumeMaster = _copyMe.volumeMaster;
        volumeEffects = _copyMe.volumeEffects;
        volumeMusic = _copyMe.volumeMusic;
        selectorOpacity = _copyMe.selectorOpacity;
        attackMode = _copyMe.attackMode;
        dragMode = _copyMe.dragMode;
        goldenMultiplierDungeon = _copyMe.goldenMultiplierDungeon;
        kingdomBuilderList = _copyMe.kingdomBuilderList;
        monsterHeads = _copyMe.monsterHeads;
        monsterValues = _copyMe.monsterValues;
        encouragementKeys = _copyMe.encouragementKeys;
        encouragementValues = _copyMe.encouragementValues;
        codexEntries = _copyMe.codexEntries;
        codexEntriesNew = _copyMe.codexEntriesNew;

        advisorTask = _copyMe.advisorTask;
        advisorTaskArgument = _copyMe.advisorTaskArgument;
        advisorTaskCurrent = _copyMe.advisorTaskCurrent;
        advisorTaskTarget = _copyMe.advisorTaskTarget;
        advisorTasksCompleted = _copyMe.advisorTasksCompleted;
    }

    /// <summary>
    /// profileName, version, kingdomGold, tutorialEnabled, newQuests and newPuzzles are not set and
    /// keep their type defaults. Music starts at 0.5 while master and effects start at 1.
    /// </summary>
    public SaveData()
    {
        orderStamp = 0;
        orderStampUpload = 0;

        autoAdvance = true;
        raceClassSorting = true;
        uniqueSaveID = String.Empty;

        volumeMaster = 1;
        volumeEffects = 1;
        volumeMusic = 0.5f;
        selectorOpacity = 1f;

        attackMode = SelectModeEnum.Classic;
        dragMode = DragModeEnum.Cross;

        goldenMultiplierDungeon = new TypeWrapper();
        kingdomBuilderList = new List<GameEvent>();
        monsterHeads = new List<TypeWrapper>();
        monsterValues = new List<int>();
        encouragementKeys = new List<string>();
        encouragementValues = new List<int>();
        codexEntries = new List<string>();
        codexEntriesNew = new List<string>();

        // Three slots with empty wrappers, which the AdvisorTaskArray getter treats as unset and
        // fills with a default task.
        advisorTask = new TypeWrapper[] { new TypeWrapper(), new TypeWrapper(), new TypeWrapper() };
        advisorTaskArgument = new TypeWrapper[] { new TypeWrapper(), new TypeWrapper(), new TypeWrapper() };
        advisorTaskCurrent = new int[3];
        advisorTaskTarget = new int[3];
        advisorTasksCompleted = 0;
    }

    [XmlIgnore]
    public SelectModeEnum AttackMode
    {
        get { return attackMode; }
        set { attackMode = value; }
    }
    /// <summary>
    /// Carries attackMode to XML as its integer value. The setter casts without checking, so an int
    /// outside SelectModeEnum's named values is stored as is.
    /// </summary>
    public int AttackMode_XML
    {
        get { return (int)attackMode; }
        set { attackMode = (SelectModeEnum)value; }
    }
    [XmlIgnore]
    public DragModeEnum DragMode
    {
        get { return dragMode; }
        set { dragMode = value; }
    }
    /// <summary>
    /// Same unchecked integer round trip, for dragMode.
    /// </summary>
    public int DragMode_XML
    {
        get { return (int)dragMode; }
        set { dragMode = (DragModeEnum)value; }
    }

    public int Version
    {
        get { return version; }
        set { version = value; }
    }
    public bool TutorialEnabled
    {
        get { return tutorialEnabled; }
        set { tutorialEnabled = value; }
    }

    public bool AutoAdvance
    {
        get { return autoAdvance; }
        set { autoAdvance = value; }
    }

    public bool RaceClassSorting
    {
        get { return raceClassSorting; }
        set { raceClassSorting = value; }
    }

    public int OrderStamp
    {
        get { return orderStamp; }
        set { orderStamp = value; }
    }

    public int OrderStampUpload
    {
        get { return orderStampUpload; }
        set { orderStampUpload = value; }
    }

    public string ProfileName
    {
        get { return profileName; }
        set { profileName = value; }
    }

    public string UniqueSaveID
    {
        get { return uniqueSaveID; }
        set { uniqueSaveID = value; }
    }

    public int KingdomGold
    {
        get { return kingdomGold; }
        set { kingdomGold = value; }
    }

    public bool NewQuests
    {
        get { return newQuests; }
        set { newQuests = value; }
    }
    public bool NewPuzzles
    {
        get { return newPuzzles; }
        set { newPuzzles = value; }
    }


    public float VolumeMaster
    {
        get { return volumeMaster; }
        set { volumeMaster = value; }
    }
    public float VolumeMusic
    {
        get { return volumeMusic; }
        set { volumeMusic = value; }
    }
    public float VolumeEffects
    {
        get { return volumeEffects; }
        set { volumeEffects = value; }
    }

    public float SelectorOpacity
    {
        get { return selectorOpacity; }
        set { selectorOpacity = value; }
    }

    public TypeWrapper GoldenMultiplierDungeon
    {
        get { return goldenMultiplierDungeon; }
        set { goldenMultiplierDungeon = value; }
    }

    public int AdvisorTasksCompleted
    {
        get { return advisorTasksCompleted; }
        set { advisorTasksCompleted = value; }
    }

    public TypeWrapper[] AdvisorTask
    {
        get { return advisorTask; }
        set { advisorTask = value; }
    }
    public int[] AdvisorTaskCurrent
    {
        get { return advisorTaskCurrent; }
        set { advisorTaskCurrent = value; }
    }
    public int[] AdvisorTaskTarget
    {
        get { return advisorTaskTarget; }
        set { advisorTaskTarget = value; }
    }
    public TypeWrapper[] AdvisorTaskArgument
    {
        get { return advisorTaskArgument; }
        set { advisorTaskArgument = value; }
    }

    [XmlIgnore]
    public TaskBase[] AdvisorTaskArray
    {
        get
        {
            TaskBase[] result = new TaskBase[3];
            for (int c = 0; c < 3; c++)
            {
                // An unset slot is overwritten in place with a KillMonsterTask on Goblin, with
                // target -1 and current 0, so reading this property can change the stored arrays.
                // For example, a fresh SaveData read once has all three slots set this way.
                if (advisorTask[c].Type == null)
                {
                    advisorTask[c] = new TypeWrapper(typeof(KillMonsterTask));
                    advisorTaskTarget[c] = -1;
                    advisorTaskCurrent[c] = 0;
                    advisorTaskArgument[c] = new TypeWrapper(typeof(Goblin));
                }
                // Each task is built from its stored type with the argument array target, current,
                // argument, in that order. Reordering the array changes what every task receives.
                result[c] = (TaskBase)InstanceBuilder.Build(advisorTask[c].Type, new object[] { advisorTaskTarget[c], advisorTaskCurrent[c], advisorTaskArgument[c] });
            }

            return result;
        }

        set
        {
            // Reads value[0] to value[2], so a shorter array throws and extra elements are
            // ignored. Each slot keeps the task's runtime type plus TargetNum, CurrentNum and
            // TargetType, which the getter passes back when it rebuilds the task.
            for (int c = 0; c < 3; c++)
            {
                advisorTask[c] = new TypeWrapper(value[c].GetType());
                advisorTaskTarget[c] = value[c].TargetNum;
                advisorTaskCurrent[c] = value[c].CurrentNum;
                advisorTaskArgument[c] = value[c].TargetType;
            }
        }
    }

    [XmlIgnore]
    public List<GameEvent> KingdomBuilderList
    {
        get { return kingdomBuilderList; }
        set { kingdomBuilderList = value; }
    }

    [XmlIgnore]
    public Dictionary<Type, int> MonsterTrophyValues
    {
        get
        {
            // A new dictionary is built on each read. A duplicate head type makes Add throw, as
            // does a monsterValues list shorter than monsterHeads.
            Dictionary<Type, int> result = new Dictionary<Type, int>();
            for (int c = 0; c < monsterHeads.Count; c++)
            {
                result.Add(monsterHeads[c].Type, monsterValues[c]);
            }
            return result;
        }

        set
        {
            // Both lists are cleared and refilled in the dictionary's enumeration order, so index
            // i stays matched in both.
            monsterHeads.Clear();
            monsterValues.Clear();
            foreach (Type type in value.Keys)
            {
                monsterHeads.Add(new TypeWrapper(type));
                monsterValues.Add(value[type]);
            }
        }
    }

    [XmlIgnore]
    public Dictionary<string, int> EncouragementValues
    {
        get
        {
            // Same pairing as MonsterTrophyValues. Editing the returned dictionary does not change
            // this save until it is assigned back.
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int c = 0; c < encouragementKeys.Count; c++)
            {
                result.Add(encouragementKeys[c], encouragementValues[c]);
            }
            return result;
        }

        set
        {
            // Refills both lists together so each key and its value share an index.
            encouragementKeys.Clear();
            encouragementValues.Clear();
            foreach (string key in value.Keys)
            {
                encouragementKeys.Add(key);
                encouragementValues.Add(value[key]);
            }
        }
    }

    [XmlIgnore]
    public List<string> CodexEntries
    {
        get { return codexEntries; }
        set { codexEntries = value; }
    }

    [XmlIgnore]
    public List<string> CodexEntriesNew
    {
        get { return codexEntriesNew; }
        set { codexEntriesNew = value; }
    }

    /// <summary>
    /// The getter returns a new array. The setter clears and refills the existing list instance
    /// instead of replacing it, so any SaveData that shares this list through the copy constructor
    /// sees the change.
    /// </summary>
    public GameEvent[] XML_KingdomBuilderList
    {
        get { return kingdomBuilderList.ToArray(); }
        set { kingdomBuilderList.Clear(); kingdomBuilderList.AddRange(value); }
    }

    public TypeWrapper[] XML_MonsterHeads
    {
        get { return monsterHeads.ToArray(); }
        set { monsterHeads.Clear(); monsterHeads.AddRange(value); }
    }

    public int[] XML_MonsterValues
    {
        get { return monsterValues.ToArray(); }
        // Read by index alongside XML_MonsterHeads, so the two arrays must arrive with equal
        // lengths.
        set { monsterValues.Clear(); monsterValues.AddRange(value); }
    }

    public string[] XML_EncouragementKeys
    {
        get { return encouragementKeys.ToArray(); }
        set { encouragementKeys.Clear(); encouragementKeys.AddRange(value); }
    }

    public int[] XML_EncouragementValues
    {
        get { return encouragementValues.ToArray(); }
        // Must line up by index with XML_EncouragementKeys for EncouragementValues to pair them.
        set { encouragementValues.Clear(); encouragementValues.AddRange(value); }
    }

    public string[] XML_CodexEntries
    {
        get { return codexEntries.ToArray(); }
        set { codexEntries.Clear(); codexEntries.AddRange(value); }
    }
    public string[] XML_CodexEntriesNew
    {
        get { return codexEntriesNew.ToArray(); }
        // Like the other XML_ setters, this refills the shared list in place rather than assigning
        // a new one.
        set { codexEntriesNew.Clear(); codexEntriesNew.AddRange(value); }
    }


}
