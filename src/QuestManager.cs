/*
 * Tracks the quests in play for a run and works out which quests, dungeons and classes still count
 * toward them. Awake registers a QuestHandler for this manager and builds a fixed table of three
 * quest types per class. SetupDungeonQuests filters a supplied quest list into currentQuests and
 * hooks each chosen quest's handler. SetupQuestsAfterDungeonRun copies completion state back from
 * InfoCarrier's quest data by matching runtime type. The Get methods count escaped victories in
 * the kingdom's saved dungeon runs against a quest's race, class and accolade limits to decide
 * what is still open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestManager : MonoBehaviour
{
    /// <summary>
    /// Quest instances added by SetupDungeonQuests, each with its handler attached at the time it
    /// was added.
    /// </summary>
    protected List<QuestBase> currentQuests;

    public List<QuestBase> CurrentQuests
    {
        get { return currentQuests; }
        set { currentQuests = value; }
    }

    /// <summary>
    /// Created empty in Awake and held as quest types rather than instances.
    /// </summary>
    protected List<Type> completeQuests;

    public List<Type> CompleteQuests
    {
        get { return completeQuests; }
        set { completeQuests = value; }
    }

    protected List<Type> queuedQuests;

    public List<Type> QueuedQuests
    {
        get { return queuedQuests; }
        set { queuedQuests = value; }
    }

    /// <summary>
    /// Maps a class type to its quest types; read only through GetClassQuests.
    /// </summary>
    protected Dictionary<Type, Type[]> classQuestList;

    void Awake()
    {
        EventManager.AddHandler(new QuestHandler(this));

        currentQuests = new List<QuestBase>();

        completeQuests = new List<Type>();

        queuedQuests = new List<Type>();

        classQuestList = new Dictionary<Type, Type[]>();

        // Dictionary.Add throws on a repeated key, so each class may appear only once; every entry
        // lists exactly three quest types.
        classQuestList.Add(typeof(ClassMonk), new Type[] { typeof(EasyMonkQuest), typeof(MonkQuest_02), typeof(MonkQuest_03) });
        classQuestList.Add(typeof(ClassBloodmage), new Type[] { typeof(EasyBloodMageQuest), typeof(BloodMageQuest_02), typeof(BloodMageQuest_03) });
        classQuestList.Add(typeof(ClassFighter), new Type[] { typeof(EasyFighterQuest), typeof(FighterQuest_02), typeof(FighterQuest_03) });
        classQuestList.Add(typeof(ClassBerserker), new Type[] { typeof(EasyBerserkerQuest), typeof(BerserkerQuest_02), typeof(BerserkerQuest_03) });
        classQuestList.Add(typeof(ClassRogue), new Type[] { typeof(EasyRogueQuest), typeof(RogueQuest_02), typeof(RogueQuest_03) });
        classQuestList.Add(typeof(ClassAssassin), new Type[] { typeof(EasyAssassinQuest), typeof(AssassinQuest_01), typeof(AssassinQuest_03) });
        classQuestList.Add(typeof(ClassPriest), new Type[] { typeof(EasyPriestQuest), typeof(PriestQuest_02), typeof(PriestQuest_03) });
        classQuestList.Add(typeof(ClassPaladin), new Type[] { typeof(EasyPaladinQuest), typeof(PaladinQuest_02), typeof(PaladinQuest_03) });
        classQuestList.Add(typeof(ClassWizard), new Type[] { typeof(EasyWizardQuest), typeof(WizardQuest_02), typeof(WizardQuest_03) });
        classQuestList.Add(typeof(ClassThief), new Type[] { typeof(EasyThiefQuest), typeof(ThiefQuest_02), typeof(ThiefQuest_03) });
        classQuestList.Add(typeof(ClassSorcerer), new Type[] { typeof(EasySorcererQuest), typeof(SorcererQuest_02), typeof(SorcererQuest_03) });
        classQuestList.Add(typeof(ClassWarlord), new Type[] { typeof(EasyWarlordQuest), typeof(WarlordQuest_02), typeof(WarlordQuest_03) });
        classQuestList.Add(typeof(ClassCrusader), new Type[] { typeof(EasyCrusaderQuest), typeof(CrusaderQuest_02), typeof(CrusaderQuest_03) });
        classQuestList.Add(typeof(ClassTransmuter), new Type[] { typeof(EasyTransmuterQuest), typeof(TransmuterQuest_02), typeof(TransmuterQuest_03) });
        classQuestList.Add(typeof(ClassTinker), new Type[] { typeof(EasyTinkerQuest), typeof(TinkerQuest_02), typeof(TinkerQuest_03) });
    }

    void Update()
    {
    }

    /// <summary>
    /// For each saved quest and each current quest of the exact same runtime type, the completion
    /// flag is copied over. Because matching is by type, two current quests of one type both
    /// receive the same saved values, and a later saved entry of that type overwrites an earlier
    /// one.
    /// </summary>
    public void SetupQuestsAfterDungeonRun()
    {
        foreach (QuestBase quest in InfoCarrier.GetInfoCarrier().QuestData)
        {
            foreach (QuestBase current in currentQuests)
            {
                if (quest.GetType() == current.GetType())
                {
                    current.Complete = quest.Complete;

                    // The exact-type test excludes subclasses of RandomQuest; for RandomQuest
                    // itself the generated accolade, reward, dungeon, race and class lists and
                    // reset flag are also copied, so the current instance matches the saved one.
                    if (current.GetType() == typeof(RandomQuest))
                    {
                        ((RandomQuest)current).Accolade = ((RandomQuest)quest).Accolade;

                        ((RandomQuest)current).Reward = ((RandomQuest)quest).Reward;

                        ((RandomQuest)current).Dungeon = ((RandomQuest)quest).Dungeon;

                        ((RandomQuest)current).raceList = ((RandomQuest)quest).raceList;

                        ((RandomQuest)current).classList = ((RandomQuest)quest).classList;

                        ((RandomQuest)current).shouldReset = ((RandomQuest)quest).shouldReset;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decides for each quest whether it joins currentQuests, then makes sure InfoCarrier's active
    /// quest is included. check is reset for every quest, and each quest added here gets AddHandler
    /// called once.
    /// </summary>
    public void SetupDungeonQuests(List<QuestBase> _questList)
    {
        bool check = true;

        foreach (QuestBase quest in _questList)
        {
            // Unlocked quests are reset to incomplete, so only a quest with LockCompletion can
            // still be complete past this point, and such a quest is skipped.
            if (!quest.LockCompletion)
            {
                quest.Complete = false;
            }

            check = true;

            if (quest.Complete)
            {
                check = false;
            }

            if (!quest.Complete)
            {
                // A quest bound to a dungeon or a dungeon list is kept if any one test passes: the
                // run's dungeon equals quest.Dungeon, the quest's RegionType is in the current
                // GameManager dungeon's RegionPool, or the run's dungeon is a DungeonList key.
                // Example: a quest tied to another dungeon whose RegionType is in the pool is
                // still kept. A quest with no dungeon and an empty list skips these tests and
                // stays kept.
                if (quest.Dungeon != null || quest.DungeonList.Count > 0)
                {
                    check = false;

                    if (quest.Dungeon == InfoCarrier.GetInfoCarrier().Dungeon)
                    {
                        check = true;
                    }

                    foreach (Type regionType in GameManager.dungeon.RegionPool)
                    {

                        if (quest.RegionType == regionType)
                        {
                            check = true;
                        }
                    }

                    if (quest.DungeonList.ContainsKey(InfoCarrier.GetInfoCarrier().Dungeon))
                    {
                        check = true;
                    }
                }

                // Choosing ClassGoatMan drops every incomplete quest, overriding the dungeon tests
                // above.
                if (InfoCarrier.GetInfoCarrier().ClassChoice == typeof(ClassGoatMan))
                {
                    check = false;
                }
            }

            if (check)
            {
                currentQuests.Add(quest);

                quest.AddHandler();
            }
        }

        // The active quest is added even if the filter above rejected it; the Contains check keeps
        // it and its handler from being added twice when it already passed.
        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null && !currentQuests.Contains(InfoCarrier.GetInfoCarrier().ActiveQuest))
        {
            currentQuests.Add(InfoCarrier.GetInfoCarrier().ActiveQuest);

            InfoCarrier.GetInfoCarrier().ActiveQuest.AddHandler();
        }
    }

    /// <summary>
    /// Returns an empty array rather than null for a class with no entry, so callers can iterate
    /// the result directly.
    /// </summary>
    public Type[] GetClassQuests(Type _class)
    {
        if (classQuestList.ContainsKey(_class))
        {
            return classQuestList[_class];
        }

        return new Type[0];
    }

    /// <summary>
    /// Lists non-hidden current quests that can still be pursued in the given dungeon building. A
    /// quest matches if its single Dungeon is this building's type, or if that type is a
    /// DungeonList key and the quest is not yet judged complete there. The quest list is read
    /// through KingdomManager.questManager.
    /// </summary>
    public List<QuestBase> GetViableQuests(DungeonBuildingBase _dungeonBuilding)
    {
        List<QuestBase> ret = new List<QuestBase>();

        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (!quest.Hidden)
            {
                bool check = false;

                if (quest.Dungeon == _dungeonBuilding.DungeonType)
                {
                    check = true;
                }

                if (quest.DungeonList.ContainsKey(_dungeonBuilding.DungeonType))
                {
                    bool complete = false;

                    // Completion is only worked out for a VictoryQuestBase spanning more than one
                    // dungeon; any other quest that lists this dungeon is always viable.
                    if (quest.DungeonList.Count > 1)
                    {
                        if (quest is VictoryQuestBase)
                        {
                            VictoryQuestBase victoryQuest = quest as VictoryQuestBase;

                            if (victoryQuest != null)
                            {
                                bool race = false;

                                bool _class = false;

                                bool flag = false;

                                if (victoryQuest.classList.Count > 0)
                                {
                                    _class = true;
                                }

                                if (victoryQuest.raceList.Count > 0)
                                {
                                    race = true;
                                }

                                // These lists collect the distinct classes and races seen in
                                // qualifying runs. The quest counts as complete once each list is
                                // at least as long as the quest's matching requirement list.
                                // Example: the quest requires classes {A, B} and no races; winning
                                // escapes with A and then B bring classList to 2, and the loop
                                // stops.
                                List<Type> classList = new List<Type>();

                                List<Type> raceList = new List<Type>();

                                foreach (DungeonRunSaveData run in _dungeonBuilding.DungeonRuns)
                                {
                                    // flag is set for each run from its own winning escape, and
                                    // cleared if that run's class or race falls outside the lists.
                                    flag = run.Victory && run.Escape;

                                    if (_class)
                                    {
                                        if (!victoryQuest.classList.Contains(run.Class.Type))
                                        {
                                            flag = false;
                                        }
                                    }

                                    if (race)
                                    {
                                        if (!victoryQuest.raceList.Contains(run.Race.Type))
                                        {
                                            flag = false;
                                        }
                                    }

                                    if (flag)
                                    {
                                        if (_class && !classList.Contains(run.Class.Type))
                                        {
                                            classList.Add(run.Class.Type);
                                        }

                                        if (race && !raceList.Contains(run.Race.Type))
                                        {
                                            raceList.Add(run.Race.Type);
                                        }
                                    }

                                    // Checked after every run, whether or not that run qualified,
                                    // and the scan stops as soon as both counts are met.
                                    if (classList.Count >= victoryQuest.classList.Count && raceList.Count >= victoryQuest.raceList.Count)
                                    {
                                        complete = true;

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!complete)
                    {
                        check = true;
                    }
                }

                if (check) { ret.Add(quest); }
            }
        }

        return ret;
    }

    /// <summary>
    /// Returns the dungeon types where the quest still needs progress. A fixed Dungeon or a single
    /// DungeonList key is returned directly without counting runs. Otherwise each DungeonList value
    /// is treated as the number of victories still required in that dungeon.
    /// </summary>
    public List<Type> GetViableDungeons(QuestBase _quest)
    {
        QuestBase quest = _quest;

        List<Type> ret = new List<Type>();

        // Copying DungeonList lets the counts be decremented below without changing the quest's
        // own dictionary.
        Dictionary<Type, int> dungeons = new Dictionary<Type, int>(quest.DungeonList);

        if (quest.Dungeon != null)
        {
            ret.Add(quest.Dungeon);

            return ret;
        }
        else if (dungeons.Keys.Count > 0)
        {
            if (dungeons.Keys.Count == 1)
            {
                foreach (Type dungeonType in dungeons.Keys)
                {
                    ret.Add(dungeonType);

                    return ret;
                }
            }

            // Each escaped victory in a listed dungeon that meets the race and class limits takes
            // one from that dungeon's count. An empty race or class list accepts any value, and a
            // set Accolade stops every run from counting.
            foreach (DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
            {
                if (dungeons.ContainsKey(building.Dungeon.GetType()))
                {
                    foreach (DungeonRunSaveData run in building.DungeonRuns)
                    {
                        if (run.Escape && run.Victory)
                        {
                            bool race = true;

                            bool _class = true;

                            bool accolade = true;

                            if (quest.raceList.Count > 0)
                            {
                                race = false;

                                if (quest.raceList.Contains(run.Race.Type))
                                {
                                    race = true;
                                }
                            }

                            if (quest.classList.Count > 0)
                            {
                                _class = false;

                                if (quest.classList.Contains(run.Class.Type))
                                {
                                    _class = true;
                                }
                            }

                            if (quest.Accolade != null)
                            {
                                accolade = false;
                            }

                            if (race && _class && accolade)
                            {
                                dungeons[building.Dungeon.GetType()] -= 1;
                            }
                        }
                    }
                }
            }

            // Runs stored on the kingdom rather than on a building are counted the same way, keyed
            // by their own recorded dungeon type.
            foreach (DungeonRunSaveData run in KingdomManager.kingdom.UnattachedRuns)
            {
                if (dungeons.ContainsKey(run.DungeonType.Type))
                {
                    if (run.Escape && run.Victory)
                    {
                        bool race = true;

                        bool _class = true;

                        bool accolade = true;

                        if (quest.raceList.Count > 0)
                        {
                            race = false;

                            if (quest.raceList.Contains(run.Race.Type))
                            {
                                race = true;
                            }
                        }

                        if (quest.classList.Count > 0)
                        {
                            _class = false;

                            if (quest.classList.Contains(run.Class.Type))
                            {
                                _class = true;
                            }
                        }

                        if (quest.Accolade != null)
                        {
                            accolade = false;
                        }

                        if (race && _class && accolade)
                        {
                            dungeons[run.DungeonType.Type] -= 1;
                        }
                    }
                }
            }

            // Only dungeons with a positive remaining count are returned. Example: DungeonList {A:
            // 2, B: 1} with one qualifying run in A and one in B leaves {A: 1, B: 0}, so only A is
            // returned. A count pushed below zero is dropped the same way.
            foreach (Type dungeonType in dungeons.Keys)
            {
                if (dungeons[dungeonType] > 0)
                {
                    ret.Add(dungeonType);
                }
            }

            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Returns the classes that could still make progress on the quest in the given dungeon. It
    /// starts from the quest's class list, or from every class type and race class type of all
    /// kingdom buildings when that list is empty, and removes classes already used in qualifying
    /// escaped victories there.
    /// </summary>
    public List<Type> GetViableClasses(QuestBase _quest, Type _dungeonType)
    {
        List<Type> ret = new List<Type>(_quest.classList);

        // This fallback list can hold the same type several times when more than one building
        // offers it.
        if (ret.Count == 0)
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                ret.AddRange(building.ClassTypes);

                ret.AddRange(building.RaceClassTypes.Values);
            }
        }

        DungeonBuildingBase dungeonBuilding = null;

        // Uses the first kingdom dungeon building whose dungeon has the requested type; if none is
        // found, nothing is removed.
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.Dungeon.GetType() == _dungeonType)
            {
                dungeonBuilding = dungeon;

                break;
            }
        }

        // IsSubclassOf is false for VictoryQuestBase itself, so only derived quest types get the
        // removal step.
        if (dungeonBuilding != null && _quest.GetType().IsSubclassOf(typeof(VictoryQuestBase)))
        {
            foreach (DungeonRunSaveData run in dungeonBuilding.DungeonRuns)
            {
                if (run.Escape && run.Victory)
                {
                    bool race = true;

                    bool _class = true;

                    bool accolade = true;

                    if (_quest.raceList.Count > 0)
                    {
                        race = false;

                        if (_quest.raceList.Contains(run.Race.Type))
                        {
                            race = true;
                        }
                    }

                    if (_quest.classList.Count > 0)
                    {
                        _class = false;

                        if (_quest.classList.Contains(run.Class.Type))
                        {
                            _class = true;
                        }
                    }

                    if (_quest.Accolade != null)
                    {
                        accolade = false;
                    }

                    if (race && _class && accolade)
                    {
                        // List.Remove drops only the first matching entry, so when the fallback
                        // list holds a class twice, one qualifying run removes one copy.
                        ret.Remove(run.Class.Type);
                    }
                }
            }
        }

        return ret;
    }
}
