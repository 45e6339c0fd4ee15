/*
 * Hidden, active multi-quest over the three starter dungeon quests with a needed count of 1; its
 * name and description are the same literal key.
 */
using UnityEngine;

public class StarterMultiQuest01 : MultiQuestBase
{
    public StarterMultiQuest01()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;
        requiredQuests.Add(typeof(StartDungeonQuest01));
        requiredQuests.Add(typeof(StartDungeonQuest02));
        requiredQuests.Add(typeof(StartDungeonQuest03));
        name = "starter01multi";
        description = "starter01multi";
    }
}
