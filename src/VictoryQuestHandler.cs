/*
 * Decides when a victory quest is complete. On entering the quest completion state, it copies the
 * required dungeon counts and gathers the saved runs for those dungeon types from the kingdom's
 * dungeons and from unattached runs. Each escaped victory that passes the race and class filters,
 * and is not a goat man run, lowers its dungeon's count by one. The quest completes when every
 * count reaches zero, or any one count for anyOneDungeon quests, and only if enough distinct
 * classes have won. A dungeon victory completes a quest that requires no dungeons at all.
 */
using System;
using System.Collections.Generic;

public class VictoryQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// The same quest as parentQuest, held as VictoryQuestBase so anyOneDungeon, minClassCount and
    /// DungeonList can be read.
    /// </summary>
    protected VictoryQuestBase myQuest;
    public VictoryQuestHandler(VictoryQuestBase _parentQuest)
        : base(_parentQuest)
    {
        // Subscribes to the two event types handled below.
        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(DungeonVictoryEvent));

        myQuest = _parentQuest;


    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        if (_event.newState == KingdomState.QuestCompletion)
        {
            // An already complete quest is left untouched.
            if(!parentQuest.Complete)
            {
                bool completeTemp = true;

                // Working copy, so counting down never changes the quest's own requirements.
                Dictionary<Type, int> tempDic = new Dictionary<Type, int>(myQuest.DungeonList);
                // A single dungeon requirement counts as one needed victory. Dictionary.Add throws
                // if that type is already a key.
                if (parentQuest.Dungeon != null)
                    tempDic.Add(myQuest.Dungeon, 1);

                List<DungeonRunSaveData> tempOldRunsList = new List<DungeonRunSaveData>();
                foreach (DungeonBuildingBase dbb in KingdomManager.kingdom.Dungeons)
                {
                    // Runs are gathered only from buildings whose dungeon type is required.
                    if(tempDic.ContainsKey(dbb.Dungeon.GetType()))
                        tempOldRunsList.AddRange(dbb.DungeonRuns);
                }
                foreach (DungeonRunSaveData runData in KingdomManager.kingdom.UnattachedRuns)
                {
                    // Runs with no resolved dungeon type are skipped, since a null key can't be
                    // looked up.
                    if(runData.DungeonType.Type != null)
                        if(tempDic.ContainsKey(runData.DungeonType.Type))
                            tempOldRunsList.Add(runData);
                }

                List<Type> classesWithVictoriesList = new List<Type>();

                foreach (DungeonRunSaveData tempRun in tempOldRunsList)
                {
                    // A run counts only if it is both a victory and an escape and was not played
                    // as a goat man.
                    if (tempRun.Victory && tempRun.Escape && tempRun.Class.Type != typeof(ClassGoatMan))
                    {
                        bool raceOk = true;
                        bool classOk = true;

                        // An empty race or class list places no restriction on that attribute.
                        if (parentQuest.raceList.Count > 0)
                        {
                            raceOk = false;
                            if (parentQuest.raceList.Contains(tempRun.Race.Type))
                                raceOk = true;
                        }
                        if (parentQuest.classList.Count > 0)
                        {
                            classOk = false;
                            if (parentQuest.classList.Contains(tempRun.Class.Type))
                                classOk = true;
                        }

                        if (raceOk && classOk)
                        {
                            // A requirement of 2 drops to 1 after one matching run and to -1 after
                            // three, so counts can go below zero.
                            tempDic[tempRun.DungeonType.Type] -= 1;

                            // Each distinct winning class is recorded once, for the minClassCount
                            // check.
                            if (!classesWithVictoriesList.Contains(tempRun.Class.Type))
                                classesWithVictoriesList.Add(tempRun.Class.Type);
                        }
                    }
                }

                bool anyOneDungeonEligible = false;

                // For example, {A: 0, B: 1} sets completeTemp to false and anyOneDungeonEligible
                // to true.
                foreach (Type dungeonType in tempDic.Keys)
                {
                    if (tempDic[dungeonType] > 0)
                    {
                        completeTemp = false;
                    }
                    else
                    {
                        anyOneDungeonEligible = true;
                    }
                }

                // For anyOneDungeon quests, one finished dungeon overrides the all-dungeons rule.
                if (myQuest.anyOneDungeon && anyOneDungeonEligible)
                {
                    completeTemp = true;
                }

                // min number of required classes, for quests like escape velocity that don't have dungeon requirments that span class
                if (classesWithVictoriesList.Count < myQuest.minClassCount)
                    completeTemp = false;
                






                // With no required dungeons the loop changes nothing, so only the class count
                // decides.
                if (completeTemp)
                    parentQuest.Complete = true;
            }
        }
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        Dictionary<Type, int> tempDic = new Dictionary<Type, int>(((VictoryQuestBase)parentQuest).DungeonList);
        // The single dungeon is added only while the quest is incomplete; that only matters for
        // the empty test below.
        if (parentQuest.Dungeon != null && !parentQuest.Complete)
            tempDic.Add(parentQuest.Dungeon, 1);

        // Completes at once on any dungeon victory when no dungeon type is required. Otherwise
        // completion waits for the state change check.
        if (tempDic.Keys.Count == 0 && !parentQuest.Complete)
            parentQuest.Complete = true;


    }



}
