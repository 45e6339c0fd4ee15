/*
 * Handles quest events for a QuestManager and the kingdom. It queues quest types, builds them into
 * the current-quest list, completes them, and rerolls the random quest's dungeon, class, race and
 * accolade. The constructor registers each handled event type in typeList, and each
 * ProcessGameEvent overload handles one of them, often by posting follow-up events through
 * EventManager instead of acting at once. A quest type goes from QueuedQuests to CurrentQuests as
 * an instance built by InstanceBuilder, then to CompleteQuests, and each step checks the other
 * lists first. Adds and completions record a save event and, outside loading, queue a kingdom save
 * at the end of the event queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class QuestHandler : GameEventHandler
{
    /// <summary>
    /// Quest lists that most handlers here read and change; a few handlers go through
    /// KingdomManager.questManager instead.
    /// </summary>
    private QuestManager manager;

    /// <summary>
    /// Registers the fifteen event types that the overloads below handle; the argument 10 goes to
    /// the GameEventHandler constructor.
    /// </summary>
    public QuestHandler(QuestManager _manager) : base(10)
    {
        manager = _manager;

        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(SetQuestStatusEvent));
        typeList.Add(typeof(SetQuestSelectionEvent));
        typeList.Add(typeof(QuestQueueEvent));
        typeList.Add(typeof(QuestAddEvent));
        typeList.Add(typeof(QuestUpdateEvent));
        typeList.Add(typeof(ProcessQuestsEvent));
        typeList.Add(typeof(QuestCompleteEvent));
        typeList.Add(typeof(QuestCompleteWithoutRewardEvent));
        typeList.Add(typeof(QuestTriggerSpawnEvent));
        typeList.Add(typeof(QuestInteractionSpawnEvent));
        typeList.Add(typeof(QuestInteractionRemoveEvent));
        typeList.Add(typeof(AccoladeAvailableEvent));
        typeList.Add(typeof(ResetRandomQuestEvent));
        typeList.Add(typeof(GrantRewardsEvent));
    }

    /******************************
     * Game
    ******************************/
    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        // Entering QuestCompletion starts a completion pass, and ProcessQuestsEvent sets
        // QuestCompletion again whenever some current quest reports Complete, so these two
        // handlers feed each other.
        if (_event.newState == KingdomState.QuestCompletion)
        {
            EventManager.AddEvent(new ProcessQuestsEvent());
        }

        // Reaching the map moves every queued quest type on through a QuestAddEvent, for example
        // types held back by a Tavern in QuestQueueEvent; nothing is posted while InfoCarrier
        // reports loading.
        if (_event.newState == KingdomState.Map && !InfoCarrier.GetInfoCarrier().IsLoading)
        {
            foreach (Type add in KingdomManager.questManager.QueuedQuests)
            {
                EventManager.AddEvent(new QuestAddEvent(add));
            }
        }
    }

    public virtual void ProcessGameEvent(SetQuestStatusEvent _event)
    {
        _event.quest.Active = _event.status;
    }

    public virtual void ProcessGameEvent(SetQuestSelectionEvent _event)
    {
        _event.quest.Selected = _event.status;
    }

    /// <summary>
    /// Queues a quest type unless it is already current, complete or queued; a null type is
    /// ignored. A queued type is added at once unless a Tavern exists, in which case it stays
    /// queued until the map state promotes it.
    /// </summary>
    public virtual void ProcessGameEvent(QuestQueueEvent _event)
    {
        bool allowAdd = true;

        if (_event.questType == null)
        {
            return;
        }

        foreach (QuestBase quest in manager.CurrentQuests)
        {
            if (quest.GetType() == _event.questType)
            {
                allowAdd = false;
            }
        }

        foreach (Type quest in manager.CompleteQuests)
        {
            if (quest == _event.questType)
            {
                allowAdd = false;
            }
        }

        foreach (Type quest in manager.QueuedQuests)
        {
            if (quest == _event.questType)
            {
                allowAdd = false;
            }
        }

        if (allowAdd)
        {
            manager.QueuedQuests.Add(_event.questType);

            bool tavernExists = false;

            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                if(building.GetType() == typeof(Tavern))
                {
                    tavernExists = true;
                    break;
                }
            }

            // The instance is built here only to read Hidden: a hidden quest ignores the Tavern
            // and is added immediately, while a null build leaves the Tavern check alone to
            // decide.
            QuestBase Quest = (QuestBase)InstanceBuilder.Build(_event.questType);

            if(Quest != null && Quest.Hidden)
            {
                tavernExists = false;
            }

            if (!tavernExists)
            {
                EventManager.AddEvent(new QuestAddEvent(_event.questType));
            }
        }
    }

    public virtual void ProcessGameEvent(QuestAddEvent _event)
    {
        // In demo mode, or for the username "demo", once StimulateEconomyMultiQuest is complete
        // every current quest is dropped and nothing is added.
        if(InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo")
        {
            if (KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyMultiQuest)))
            {
                KingdomManager.questManager.CurrentQuests.Clear();
                return;
            }
        }

        bool allowAdd = true;

        if (_event.questType.Type == null)
        {
            return;
        }

        // QueuedQuests is not checked here, because a queued type is exactly what this handler
        // turns into a current quest.
        foreach (QuestBase quest in manager.CurrentQuests)
        {
            if (quest.GetType() == _event.questType.Type)
            {
                allowAdd = false;
            }
        }

        foreach (Type quest in manager.CompleteQuests)
        {
            if (quest == _event.questType.Type)
            {
                allowAdd = false;
            }
        }

        if (allowAdd)
        {
            QuestBase Quest = (QuestBase)InstanceBuilder.Build(_event.QuestType.Type);

            // The type leaves the queue even when the build returns null, so a type that fails to
            // build is dropped and not added.
            manager.QueuedQuests.Remove(_event.QuestType.Type);

            if (Quest != null)
            {
                // The quest joins CurrentQuests before its handler is attached; the addition toast
                // is skipped while loading.
                manager.CurrentQuests.Add(Quest);
                Quest.AddHandler();

                if (!InfoCarrier.GetInfoCarrier().IsLoading)
                {
                    Quest.DoAdditionToast();
                }

                // Hidden quests get no QuestBuildingBase; visible ones get one at BuildingPos with
                // z set to -0.1.
                if (!Quest.Hidden)
                {
                    Vector3 pos = new Vector3(Quest.BuildingPos.x, Quest.BuildingPos.y, -.1f);

                    QuestBuildingBase building = new QuestBuildingBase(Quest, pos);
                    building.SetupQuestBuilding();
                }

                // The event is recorded for saving even while loading, but the SaveKingdomEvent
                // goes to the end of the queue only outside loading, after the events already
                // pending.
                KingdomManager.AddSaveEvent(_event);

                if (!InfoCarrier.GetInfoCarrier().IsLoading)
                {
                    EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, typeof(QuestAddEvent)));
                }
            }
        }
    }

    public virtual void ProcessGameEvent(QuestUpdateEvent _event)
    {
        // Delegates entirely to the manager's post-dungeon setup.
        manager.SetupQuestsAfterDungeonRun();
    }

    public virtual void ProcessGameEvent(ProcessQuestsEvent _event)
    {
        // A pass runs only when the count of unprocessed ProcessQuestsEvents is 0 or 1; with two
        // or more pending, this one does nothing.
        if (EventManager.GetUnProcessessedEventsByType(typeof(ProcessQuestsEvent)).Count <= 1)
        {
            bool allow = true;

            // Every complete quest gets its own QuestCompleteEvent. Example: two complete quests
            // post two QuestCompleteEvents plus SetState(QuestCompletion), which posts another
            // ProcessQuestsEvent; with none complete the kingdom moves on to Selling.
            foreach (QuestBase quest in manager.CurrentQuests)
            {
                if (quest.Complete)
                {
                    EventManager.AddEvent(new QuestCompleteEvent(quest.GetType()));
                    allow = false;
                }
            }

            if (allow)
            {
                EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
            }
            else
            {
                EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
            }
        }
    }

    public virtual void ProcessGameEvent(QuestCompleteEvent _event)
    {
        // Takes the last current instance whose type matches; an unknown type does nothing at all.
        QuestBase quest = null;

        foreach (QuestBase _quest in manager.CurrentQuests)
        {
            if (_quest.GetType() == _event.questType.Type)
            {
                quest = _quest;
            }
        }

        if (quest != null)
        {
            quest.DoCompletion();

            // RandomQuest stays in CurrentQuests and never enters CompleteQuests, so
            // ResetRandomQuestEvent can reroll it later; its completion is not recorded as a save
            // event, though a save is still queued below.
            if (_event.questType.Type != typeof(RandomQuest))
            {
                manager.CurrentQuests.Remove(quest);
                manager.CompleteQuests.Add(_event.questType.Type);

                if (quest.QuestBuilding != null)
                {
                    quest.QuestBuilding.Demolish();
                }

                KingdomManager.AddSaveEvent(_event);
            }

            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.ProfileName, _event.GetType()));
            }
        }
    }

    public virtual void ProcessGameEvent(QuestCompleteWithoutRewardEvent _event)
    {
        // Same removal as QuestCompleteEvent but without DoCompletion, and with no RandomQuest
        // exception, so a RandomQuest would also move to CompleteQuests here.
        QuestBase quest = null;

        foreach (QuestBase _quest in manager.CurrentQuests)
        {
            if (_quest.GetType() == _event.questType.Type)
            {
                quest = _quest;
            }
        }

        if (quest != null)
        {

            manager.CurrentQuests.Remove(quest);
            manager.CompleteQuests.Add(_event.questType.Type);

            if (quest.QuestBuilding != null)
            {
                quest.QuestBuilding.Demolish();
            }

            KingdomManager.AddSaveEvent(_event);

            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.ProfileName, _event.GetType()));
            }
        }
    }

    public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
    {
        QuestTrigger trigger;

        // A spriteNum of 0 or more selects a sprite by index; any negative value falls back to
        // spritePath.
        if (_event.spriteNum > -1)
        {
            trigger = new QuestTrigger(_event.questEventType, _event.spriteNum);
        }
        else
        {
            trigger = new QuestTrigger(_event.questEventType, _event.spritePath);
        }
        // A gridX of -1 means a random clear cell of the current grid, and the chosen cell is
        // written back into the event; gridY is not checked.
        if (_event.gridX == -1)
        {
            GridPos randomPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
            _event.gridX = randomPos.x;
            _event.gridY = randomPos.y;
        }
        trigger.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(QuestInteractionSpawnEvent _event)
    {
        QuestInteraction interation;

        // Same as the trigger spawn, with a description and verb passed to the interaction.
        if (_event.spriteNum > -1)
        {
            interation = new QuestInteraction(_event.questEventType, _event.spriteNum, _event.description, _event.verb);
        }
        else
        {
            interation = new QuestInteraction(_event.questEventType, _event.spritePath, _event.description, _event.verb);
        }
        if (_event.gridX == -1)
        {
            GridPos randomPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
            _event.gridX = randomPos.x;
            _event.gridY = randomPos.y;
        }
        interation.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(QuestInteractionRemoveEvent _event)
    {
        // The interaction's coordinates are used for the pickup removal and the MoveEvent before
        // Kill is called.
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.quest.gridX, _event.quest.gridY, _event.quest);
        EventManager.AddEvent(new MoveEvent(_event.quest.gridX, _event.quest.gridY));
        _event.quest.Kill();
    }

    public virtual void ProcessGameEvent(AccoladeAvailableEvent _event)
    {
        // A bitwise OR adds the flag, so repeating the event leaves the mask unchanged. Example:
        // mask 0101 with flag 0010 becomes 0111.
        KingdomManager.kingdom.AvailableAccolades = _event.accolade.FlagEnum | KingdomManager.kingdom.AvailableAccolades;
    }

    public virtual void ProcessGameEvent(ResetRandomQuestEvent _event)
    {
        // Only the first current RandomQuest is used; with none, the handler returns before
        // touching any dungeon.
        RandomQuest quest = null;

        foreach (QuestBase _quest in KingdomManager.questManager.CurrentQuests)
        {
            if (_quest.GetType() == typeof(RandomQuest))
            {
                quest = (RandomQuest)_quest;
                break;
            }
        }

        if (quest == null)
        {
            return;
        }

        // A reroll happens when the quest is flagged for reset, already complete, or forceReroll
        // is set; both flags are cleared first.
        if (quest.shouldReset || quest.Complete || _event.forceReroll)
        {
            quest.shouldReset = false;
            quest.Complete = false;


            // Candidate accolades are the full list minus ViciousAccolade.
            List<AccoladeBase> accoladeList = new List<AccoladeBase>(KingdomObject.GetFullAccoladeList());
            int removeIndex = -1;
            for(int i = 0; i < accoladeList.Count; i++)
            {
                if(accoladeList[i].GetType() == typeof(ViciousAccolade))
                {
                    removeIndex = i;
                }
            }
            accoladeList.RemoveAt(removeIndex);


            List<Type> buildingClassTypes = new List<Type>();

            // Class pool: each building's ClassTypes, plus its race-specific class types unless it
            // has a RaceGoatMan entry. Duplicates are kept, so a class offered by several
            // buildings is likelier to be drawn.
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                buildingClassTypes.AddRange(building.ClassTypes);

                if (!building.RaceClassTypes.ContainsKey(typeof(RaceGoatMan)))
                {
                    buildingClassTypes.AddRange(building.RaceClassTypes.Values);
                }
            }

            List<Type> raceTypes = new List<Type>();
            List<DungeonBuildingBase> possibleDungeons = new List<DungeonBuildingBase>();
            int lowestPercentageComplete = 100;
            // Picks among the least-completed dungeons, skipping the golden-multiplier dungeon
            // type and the two tower dungeons. Vicious dungeons count 70 points more complete,
            // capped at 99. Example: normal dungeons at 40% and 80% and a vicious one at 5%
            // (counted as 75) leave only the 40% dungeon.
            foreach (DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
            {
                if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type != building.Dungeon.GetType() &&
                    building.Dungeon.GetType() != typeof(TowerDungeon01) &&
                    building.Dungeon.GetType() != typeof(ViciousTowerDungeon01))
                {
                    int percentageComplete = building.PercentageComplete;

                    if (building.Dungeon.DifficultyRating == Difficulty.Vicious)
                    {
                        percentageComplete = Mathf.Min(99, percentageComplete + 70);
                    }

                    // A strictly lower value restarts the list and an equal one joins it; since
                    // the start value is 100, fully complete dungeons are kept only when nothing
                    // lower exists.
                    if (percentageComplete < lowestPercentageComplete)
                    {
                        lowestPercentageComplete = percentageComplete;
                        possibleDungeons.Clear();
                    }

                    if (percentageComplete == lowestPercentageComplete)
                    {
                        possibleDungeons.Add(building);
                    }
                }
            }

            // First draw from the full pools, with human as the default race; Random.Range with
            // ints excludes the upper bound, so every index is valid.
            DungeonBuildingBase dungeon = possibleDungeons[UnityEngine.Random.Range(0, possibleDungeons.Count)];

            Type classType = buildingClassTypes[UnityEngine.Random.Range(0, buildingClassTypes.Count)];
            Type raceType = typeof(RaceHuman);
            AccoladeBase accolade = accoladeList[UnityEngine.Random.Range(0, accoladeList.Count)];



            // Accolades whose flags are already in the dungeon's AccoladeVictories are dropped;
            // i-- keeps the index on the element that slid into the removed slot. If every
            // accolade is already won, the first draw stands.
            AccoladesEnum fullVictories = dungeon.AccoladeVictories;

            for (int i = 0; i < accoladeList.Count; i++)
            {
                if ((fullVictories & accoladeList[i].FlagEnum) > 0)
                {
                    accoladeList.RemoveAt(i);
                    i--;
                }
            }

            if (accoladeList.Count > 0)
            {
                accolade = accoladeList[UnityEngine.Random.Range(0, accoladeList.Count)];
            }


            // List.Remove drops one occurrence per victory, so a class listed by several buildings
            // can stay in the pool; if the pool empties, the first class draw stands.
            foreach (Type type in dungeon.ClassVictories)
            {
                buildingClassTypes.Remove(type);
            }

            if (buildingClassTypes.Count > 0)
            {
                classType = buildingClassTypes[UnityEngine.Random.Range(0, buildingClassTypes.Count)];
            }


            // Fixed race pools per class; any class without an entry here keeps RaceHuman.
            if (classType == typeof(ClassFighter))
            {
                raceTypes.Add(typeof(RaceOrc));
                raceTypes.Add(typeof(RaceElf));
            }
            if (classType == typeof(ClassBerserker))
            {
                raceTypes.Add(typeof(RaceElf));
                raceTypes.Add(typeof(RaceGnome));
            }
            if (classType == typeof(ClassWarlord))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceDwarf));
            }

            if (classType == typeof(ClassThief))
            {
                raceTypes.Add(typeof(RaceGoblin));
            }
            if (classType == typeof(ClassRogue))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceGoblin));
            }
            if (classType == typeof(ClassAssassin))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceDwarf));
            }

            if (classType == typeof(ClassPriest))
            {
                raceTypes.Add(typeof(RaceElf));
                raceTypes.Add(typeof(RaceGnome));
            }
            if (classType == typeof(ClassMonk))
            {
                raceTypes.Add(typeof(RaceGoblin));
                raceTypes.Add(typeof(RaceElf));
            }
            if (classType == typeof(ClassPaladin))
            {
                raceTypes.Add(typeof(RaceOrc));
                raceTypes.Add(typeof(RaceDwarf));
            }

            if (classType == typeof(ClassWizard))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceDwarf));
                raceTypes.Add(typeof(RaceOrc));
            }
            if (classType == typeof(ClassSorcerer))
            {
                raceTypes.Add(typeof(RaceDwarf));
                raceTypes.Add(typeof(RaceGoblin));
                raceTypes.Add(typeof(RaceHalfling));
            }
            if (classType == typeof(ClassBloodmage))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceGoblin));
            }

            if (classType == typeof(ClassTinker))
            {
                raceTypes.Add(typeof(RaceHuman));
                raceTypes.Add(typeof(RaceElf));
                raceTypes.Add(typeof(RaceDwarf));
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceGnome));
                raceTypes.Add(typeof(RaceOrc));
                raceTypes.Add(typeof(RaceGoblin));
            }
            if (classType == typeof(ClassCrusader))
            {
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceElf));
                raceTypes.Add(typeof(RaceGnome));
                raceTypes.Add(typeof(RaceDwarf));
            }
            if (classType == typeof(ClassTransmuter))
            {
                raceTypes.Add(typeof(RaceHuman));
                raceTypes.Add(typeof(RaceElf));
                raceTypes.Add(typeof(RaceDwarf));
                raceTypes.Add(typeof(RaceHalfling));
                raceTypes.Add(typeof(RaceGnome));
                raceTypes.Add(typeof(RaceOrc));
                raceTypes.Add(typeof(RaceGoblin));
            }

            if (classType == typeof(ClassGorgon))
            {
                raceTypes.Add(typeof(RaceGorgon));
            }
            if (classType == typeof(ClassHalfDragon))
            {
                raceTypes.Add(typeof(RaceHalfDragon));
            }
            if (classType == typeof(ClassVampire))
            {
                raceTypes.Add(typeof(RaceVampire));
            }

            if (raceTypes.Count > 0)
            {
                raceType = raceTypes[UnityEngine.Random.Range(0, raceTypes.Count)];
            }

            // The reward is 500, or 1500 when the chosen dungeon is Vicious.
            int reward = 500;
            if (dungeon.Dungeon.DifficultyRating == Difficulty.Vicious)
            {
                reward = 1500;
            }

            // Only a reroll writes to the quest, and it replaces the class and race lists with
            // exactly one entry each.
            quest.Dungeon = dungeon.DungeonType;
            quest.Reward = reward;
            quest.classList.Clear();
            quest.classList.Add(classType);
            quest.raceList.Clear();
            quest.raceList.Add(raceType);
            quest.Accolade = accolade.GetType();
        }

        // Runs whether or not a reroll happened. For each kingdom dungeon the inner loop stops at
        // the first viable type it equals; tempDungeon keeps its last match across dungeons, and
        // SetupQuestFlags is called on it whenever it is set.
        List<Type> viableDungeons = KingdomManager.questManager.GetViableDungeons(quest);

        DungeonBuildingBase tempDungeon = null;

        if (viableDungeons.Count > 0)
        {
            foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
            {
                foreach (Type type in viableDungeons)
                {
                    if (dungeon.DungeonType == type)
                    {
                        tempDungeon = dungeon;
                        break;
                    }
                }

                if (tempDungeon != null)
                {
                    tempDungeon.SetupQuestFlags();
                }
            }
        }
    }

    public virtual void ProcessGameEvent(GrantRewardsEvent _event)
    {
        // Only when at most one GrantRewardsEvent is unprocessed: the pot's goldEarned is passed
        // by value in the new event, so the pot can be zeroed at once before the kingdom returns
        // to Building.
        if (EventManager.GetUnProcessessedEventsByType(typeof(GrantRewardsEvent)).Count <= 1)
        {
            EventManager.AddEvent(new AddKingdomGoldEvent(KingdomManager.kingdom.RewardPot.goldEarned));
            KingdomManager.kingdom.RewardPot.goldEarned = 0;

            EventManager.AddEvent(new SetStateEvent(KingdomState.Building));
        }
    }
}
