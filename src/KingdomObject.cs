/*
 * Holds one kingdom's state in a single object: gold figures, hint count, building and dungeon
 * lists, per-type trophy values, type lists for gods, shop, veto and gamble items, the current
 * KingdomState, potions, a reward pot and the five toggle groups used for selection. The
 * constructor gives every collection and component a fresh instance and sets the starting values,
 * so a new object starts with no null list. Each property only reads or replaces its field:
 * getters hand out the live object, so changes made by callers show up here, and setters swap the
 * whole reference. Two static helpers build new full lists of class types and accolade instances
 * on each call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

public class KingdomObject
{
    /// <summary>
    /// Starts at 0, since the constructor does not set it; the Gold setter stores any value as
    /// given, without comparing it to goldMax.
    /// </summary>
    protected int gold;
    protected int goldMax;
    /// <summary>
    /// Kept separately from gold and also starts at 0; nothing in this class keeps the two in step.
    /// </summary>
    protected int goldDisplay;
    protected int preparationCost;
    protected int hintNum;

    // Buildings and Dungeons
    private List<BuildingBase> buildings;
    private List<DungeonBuildingBase> dungeons;
    private List<DungeonBuildingBase> randomDungeons;
    private List<DungeonRunSaveData> unattachedRuns;

    // Top level collections
    private Dictionary<Type, int> monsterTrophyValues;

    private List<Type> gods;
    private List<Type> shopItems;
    private List<Type> restrictedRaceClassList;
    private List<Type> vetoItems;
    private List<Type> gambleItems;
    private AccoladesEnum availableAccolades;

    //State
    private KingdomState currentState;


    //Components
    private PotionSlot potions;

    private ToggleButtonGroup classGroup;       // Group for player to choose class
    private ToggleButtonGroup raceGroup;        // Group for player to choose race
    private ToggleButtonGroup dungeonGroup;     // Group for dungeons - used for selecting them
    private ToggleButtonGroup questGroup;       // Group for player to choose quest
    private ToggleButtonGroup buildingGroup;       // Group for player to choose building
    /// <summary>
    /// autoAdvance and raceClassSelectionCollated both start true; KingdomPanel reads
    /// RaceClassSelectionCollated to set its sort toggle on every refresh.
    /// </summary>
    private bool autoAdvance;
    private bool raceClassSelectionCollated;
    private RewardPot rewardPot;
    /// <summary>
    /// Starts false, the bool default, because the constructor leaves it alone.
    /// </summary>
    protected bool openNextBuilding;

    public KingdomObject()
    {
        //setup lists
        buildings = new List<BuildingBase>();
        dungeons = new List<DungeonBuildingBase>();
        randomDungeons = new List<DungeonBuildingBase>();
        unattachedRuns = new List<DungeonRunSaveData>();
        monsterTrophyValues = new Dictionary<Type, int>();
        availableAccolades = AccoladesEnum.None;

        gods = new List<Type>();
        shopItems = new List<Type>();
        // Filling from a four-element array gives a list whose Count is already 4 with every entry
        // null, so slots 0 to 3 can be assigned by index; calling Add would append a fifth entry
        // instead.
        vetoItems = new List<Type>(new Type[4]);
        gambleItems = new List<Type>();


        //setup components
        potions = new PotionSlot();

        //intial vales
        hintNum = 0;
        // Of the gold fields only goldMax gets a starting value (400); gold, goldDisplay and
        // preparationCost stay 0.
        goldMax = 400;
        autoAdvance = true;
        raceClassSelectionCollated = true;

        rewardPot = new RewardPot();

        classGroup = new ToggleButtonGroup();
        raceGroup = new ToggleButtonGroup();
        dungeonGroup = new ToggleButtonGroup();
        questGroup = new ToggleButtonGroup();
        buildingGroup = new ToggleButtonGroup();

        // Only the building, dungeon and quest groups get FireToggleOff set to false; the class
        // and race groups keep whatever ToggleButtonGroup sets by default.
        buildingGroup.FireToggleOff = false;
        dungeonGroup.FireToggleOff = false;
        questGroup.FireToggleOff = false;

        // These eight race and class types make up the restricted set; each of the four class
        // types in it also appears in GetFullClassList, which does no filtering against this list.
        restrictedRaceClassList = new List<Type>();

        restrictedRaceClassList.Add(typeof(RaceHalfDragon));
        restrictedRaceClassList.Add(typeof(ClassHalfDragon));
        restrictedRaceClassList.Add(typeof(RaceVampire));
        restrictedRaceClassList.Add(typeof(RaceGoatMan));
        restrictedRaceClassList.Add(typeof(ClassVampire));
        restrictedRaceClassList.Add(typeof(RaceGorgon));
        restrictedRaceClassList.Add(typeof(ClassGorgon));
        restrictedRaceClassList.Add(typeof(ClassGoatMan));
    }

    public bool OpenNextBuilding
    {
        get
        {
            return openNextBuilding;
        }
        set
        {
            openNextBuilding = value;
        }
    }

    public int HintNum
    {
        get
        {
            return hintNum;
        }
        set
        {
            hintNum = value;
        }
    }

    public int Gold
    {
        get
        {
            return gold;
        }
        set
        {
            gold = value;
        }
    }

    public int GoldMax
    {
        get
        {
            return goldMax;
        }
        set
        {
            goldMax = value;
        }
    }

    public int GoldDisplay
    {
        get
        {
            return goldDisplay;
        }
        set
        {
            goldDisplay = value;
        }
    }

    public AccoladesEnum AvailableAccolades
    {
        get
        {
            return availableAccolades;
        }
        set
        {
            availableAccolades = value;
        }
    }

    public List<Type> Gods
    {
        get
        {
            return gods;
        }
        set
        {
            gods = value;
        }
    }

    public List<Type> ShopItems
    {
        get
        {
            return shopItems;
        }
        set
        {
            shopItems = value;
        }
    }

    public List<Type> VetoItems
    {
        get
        {
            return vetoItems;
        }
        set
        {
            vetoItems = value;
        }
    }

    public List<Type> GambleItems
    {
        get
        {
            return gambleItems;
        }
        set
        {
            gambleItems = value;
        }
    }

    public List<Type> RestrictedRaceClassList
    {
        get
        {
            return restrictedRaceClassList;
        }
        set
        {
            restrictedRaceClassList = value;
        }
    }

    public int PreparationCost
    {
        get
        {
            return preparationCost;
        }
        set
        {
            preparationCost = value;
        }
    }

    public List<BuildingBase> Buildings
    {
        get
        {
            return buildings;
        }
        set
        {
            buildings = value;
        }
    }

    public List<DungeonBuildingBase> Dungeons
    {
        get
        {
            return dungeons;
        }
        set
        {
            dungeons = value;
        }
    }

    public List<DungeonBuildingBase> RandomDungeons
    {
        get
        {
            return randomDungeons;
        }
        set
        {
            randomDungeons = value;
        }
    }

    public List<DungeonRunSaveData> UnattachedRuns
    {
        get
        {
            return unattachedRuns;
        }
        set
        {
            unattachedRuns = value;
        }
    }

    /// <summary>
    /// Keyed by Type, so each monster type holds at most one value; the dictionary starts empty.
    /// </summary>
    public Dictionary<Type, int> MonsterTrophyValues
    {
        get
        {
            return monsterTrophyValues;
        }
        set
        {
            monsterTrophyValues = value;
        }
    }

    /// <summary>
    /// The constructor never sets this, so it holds the enum's zero value until assigned;
    /// KingdomPanel.RefreshPanel chooses what to show from it.
    /// </summary>
    public KingdomState CurrentState
    {
        get
        {
            return currentState;
        }
        set
        {
            currentState = value;
        }
    }

    public PotionSlot Potions
    {
        get
        {
            return potions;
        }
        set
        {
            potions = value;
        }
    }

    public ToggleButtonGroup ClassGroup
    {
        get
        {
            return classGroup;
        }
        set
        {
            classGroup = value;
        }
    }

    public ToggleButtonGroup RaceGroup
    {
        get
        {
            return raceGroup;
        }
        set
        {
            raceGroup = value;
        }
    }

    public ToggleButtonGroup DungeonGroup
    {
        get
        {
            return dungeonGroup;
        }
        set
        {
            dungeonGroup = value;
        }
    }

    public ToggleButtonGroup QuestGroup
    {
        get
        {
            return questGroup;
        }
        set
        {
            questGroup = value;
        }
    }

    public ToggleButtonGroup BuildingGroup
    {
        get
        {
            return buildingGroup;
        }
        set
        {
            buildingGroup = value;
        }
    }

    public bool AutoAdvance
    {
        get
        {
            return autoAdvance;
        }
        set
        {
            autoAdvance = value;
        }
    }

    public bool RaceClassSelectionCollated
    {
        get
        {
            return raceClassSelectionCollated;
        }

        set
        {
            raceClassSelectionCollated = value;
        }
    }

    public RewardPot RewardPot
    {
        get
        {
            return rewardPot;
        }

        set
        {
            rewardPot = value;
        }
    }

    /// <summary>
    /// Returns a new 19-entry list on every call, so a caller can modify or filter its copy without
    /// affecting later calls; restricted classes such as ClassVampire and ClassGoatMan are
    /// included.
    /// </summary>
    public static List<Type> GetFullClassList()
    {
        return new List<Type>(new Type[] { typeof(ClassFighter),   
        typeof(ClassBerserker)  ,
        typeof(ClassWarlord)    , 
        typeof(ClassTransmuter) ,
        typeof(ClassVampire)    ,
        typeof(ClassThief)      ,
        typeof(ClassRogue)      ,
        typeof(ClassAssassin)   ,
        typeof(ClassCrusader)   ,
        typeof(ClassHalfDragon) ,
        typeof(ClassPriest)     ,
        typeof(ClassMonk)       ,
        typeof(ClassPaladin)    ,
        typeof(ClassTinker)     ,
        typeof(ClassGorgon),
        typeof(ClassWizard)     ,
        typeof(ClassSorcerer)   ,
        typeof(ClassBloodmage)  ,
        typeof(ClassGoatMan)    });

    }

    /// <summary>
    /// Constructs new instances of all 11 accolades on every call, so any state held by an accolade
    /// object is not shared between the lists from two calls.
    /// </summary>
    public static List<AccoladeBase> GetFullAccoladeList()
    {
        return new List<AccoladeBase>(
            new AccoladeBase[] { new CheekyAccolade(),
        new FaithlessAccolade(),
        new MaxLevelAccolade(),
        new NoConversionAccolade(),
        new NoSpendingAccolade(),
        new PotionAccolade(),
        new PuristAccolade(),
        new SpecialistAccolade(),
        new UnstoppableAccolade(),
        new WarmongerAccolade(),
        new ViciousAccolade()});
    }
}
